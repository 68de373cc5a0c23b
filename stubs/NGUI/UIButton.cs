// Stand-in for NGUI's UIButton: runs its onClick delegates when clicked while enabled; its looks are plain fields.
using System.Collections.Generic;
using UnityEngine;

public class UIButton : MonoBehaviour
{
    public static UIButton current;

    public GameObject tweenTarget;
    public Color defaultColor = Color.white;
    public string normalSprite;
    public List<EventDelegate> onClick = new List<EventDelegate>();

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

    private void OnClick()
    {
        if (current != null || !isEnabled)
        {
            return;
        }
        current = this;
        try
        {
            EventDelegate.Execute(onClick);
        }
        finally
        {
            current = null;
        }
    }
}
