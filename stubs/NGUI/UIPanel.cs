// Stand-in for NGUI's UIPanel: keeps its clip region and offset, and reports each rebuild of its widgets once a frame.
using UnityEngine;

public class UIPanel : UIRect
{
    public delegate void OnGeometryUpdated();

    public OnGeometryUpdated onGeometryUpdated;

    public Vector4 baseClipRegion = new Vector4(0f, 0f, 300f, 200f);

    private Vector2 _clipOffset;
    private bool _dirty = true;

    public Vector2 clipOffset
    {
        get { return _clipOffset; }
        set
        {
            _clipOffset = value;
            SetDirty();
        }
    }

    /// <summary>The clip region moved by the clip offset: centre x, y, then width and height.</summary>
    public Vector4 finalClipRegion
    {
        get
        {
            return new Vector4(baseClipRegion.x + _clipOffset.x, baseClipRegion.y + _clipOffset.y,
                baseClipRegion.z, baseClipRegion.w);
        }
    }

    public Vector2 GetViewSize()
    {
        return new Vector2(baseClipRegion.z, baseClipRegion.w);
    }

    public void SetDirty()
    {
        _dirty = true;
    }

    /// <summary>Called by the host each frame: a panel whose widgets changed rebuilds and says so.</summary>
    private void Update()
    {
        if (!_dirty)
        {
            return;
        }
        _dirty = false;
        if (onGeometryUpdated != null)
        {
            onGeometryUpdated();
        }
    }
}
