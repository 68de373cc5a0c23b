// Stand-in for NGUI's UIButton: enabled or not (with its collider); its looks are plain fields.
using UnityEngine;

public class UIButton : MonoBehaviour
{
    public Color defaultColor = Color.white;

    private bool _isEnabled = true;

    /// <summary>A button takes clicks while it is enabled and its collider, if it has one, is enabled.</summary>
    public bool isEnabled
    {
        get
        {
            var hit = GetComponent<Collider>();
            return enabled && _isEnabled && (hit == null || hit.enabled);
        }
        set
        {
            _isEnabled = value;
            var hit = GetComponent<Collider>();
            if (hit != null)
            {
                hit.enabled = value;
            }
        }
    }
}
