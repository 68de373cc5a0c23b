// Stand-in for NGUI's UIWidget: a rectangle with colour and size that keeps what is set on it.
using UnityEngine;

public class UIWidget : UIRect
{
    /// <summary>
    /// Three of NGUI's nine pivots; Center is 2 here, 4 in NGUI.
    /// </summary>
    public enum Pivot
    {
        TopLeft,
        Top,
        Center
    }

    public delegate void OnDimensionsChanged();

    public OnDimensionsChanged onChange;

    private Color _color = Color.white;
    private int _width = 100;
    private int _height = 100;

    public Color color
    {
        get { return _color; }
        set
        {
            _color = value;
            MarkAsChanged();
        }
    }

    public int width
    {
        get { return _width; }
        set { SetDimensions(value, _height); }
    }

    public int height
    {
        get { return _height; }
        set { SetDimensions(_width, value); }
    }

    /// <summary>The panel that draws this widget: the nearest one in its parents.</summary>
    public UIPanel panel
    {
        get { return NGUITools.FindInParents<UIPanel>(gameObject); }
    }

    public void SetDimensions(int w, int h)
    {
        if (w == _width && h == _height)
        {
            return;
        }
        _width = w;
        _height = h;
        MarkAsChanged();
        if (onChange != null)
        {
            onChange();
        }
    }

    public virtual void MarkAsChanged()
    {
        var owner = gameObject == null ? null : panel;
        if (owner != null)
        {
            owner.SetDirty();
        }
    }

    /// <summary>Sizes the widget from the widgets its side anchors point at.</summary>
    protected override void OnAnchor()
    {
        // Only the size comes from the anchors, using the targets' widths and heights; NGUI's
        // widget also uses their positions and moves itself.
        var w = _width;
        var h = _height;
        var left = leftAnchor.rect as UIWidget;
        var right = rightAnchor.rect as UIWidget;
        if (left != null && right != null)
        {
            w = Mathf.RoundToInt(right.width * rightAnchor.relative + rightAnchor.absolute
                - (left.width * leftAnchor.relative + leftAnchor.absolute));
        }
        var bottom = bottomAnchor.rect as UIWidget;
        var top = topAnchor.rect as UIWidget;
        if (bottom != null && top != null)
        {
            h = Mathf.RoundToInt(top.height * topAnchor.relative + topAnchor.absolute
                - (bottom.height * bottomAnchor.relative + bottomAnchor.absolute));
        }
        SetDimensions(w, h);
    }
}
