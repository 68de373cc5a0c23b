// Stand-in for NGUI's UIScrollView: moves its panel's content; dragging needs no input here, so only code moves it.
using UnityEngine;

public class UIScrollView : MonoBehaviour
{
    public UIWidget.Pivot contentPivot = UIWidget.Pivot.TopLeft;
    public UICenterOnChild centerOnChild;

    /// <summary>The panel on the same object, added when missing as Unity does for a required component.</summary>
    public UIPanel panel
    {
        get
        {
            var found = GetComponent<UIPanel>();
            return found != null ? found : gameObject.AddComponent<UIPanel>();
        }
    }

    /// <summary>Moves the content back to where it started.</summary>
    public void ResetPosition()
    {
        var offset = panel.clipOffset;
        MoveRelative(new Vector3(offset.x, offset.y, 0f));
    }

    /// <summary>Moves the content by the given amount; the clip region moves the other way, so it stays on screen.</summary>
    public void MoveRelative(Vector3 relative)
    {
        var target = panel;
        target.cachedTransform.localPosition = target.cachedTransform.localPosition + relative;
        var offset = target.clipOffset;
        target.clipOffset = new Vector2(offset.x - relative.x, offset.y - relative.y);
    }
}
