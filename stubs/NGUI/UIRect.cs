// Stand-in for NGUI's UIRect: the base of widgets and panels, keeping the anchors set on it.
using UnityEngine;

public abstract class UIRect : MonoBehaviour
{
    public class AnchorPoint
    {
        public Transform target;
        public float relative;
        public int absolute;
        public UIRect rect;

        public AnchorPoint(float relative)
        {
            this.relative = relative;
        }

        public void Set(Transform target, float relative, float absolute)
        {
            this.target = target;
            this.relative = relative;
            this.absolute = Mathf.RoundToInt(absolute);
        }
    }

    public AnchorPoint leftAnchor = new AnchorPoint(0f);
    public AnchorPoint rightAnchor = new AnchorPoint(1f);
    public AnchorPoint bottomAnchor = new AnchorPoint(0f);
    public AnchorPoint topAnchor = new AnchorPoint(1f);

    public GameObject cachedGameObject
    {
        get { return gameObject; }
    }

    public Transform cachedTransform
    {
        get { return transform; }
    }

    public bool isAnchored
    {
        get { return leftAnchor.target || rightAnchor.target || bottomAnchor.target || topAnchor.target; }
    }

    public void SetAnchor(Transform target)
    {
        SetAnchor(target == null ? null : target.gameObject, 0, 0, 0, 0);
    }

    /// <summary>Stretches this rect over the target, moved in by the given pixels on each side.</summary>
    public void SetAnchor(GameObject go, int left, int bottom, int right, int top)
    {
        var target = go == null ? null : go.transform;
        leftAnchor.Set(target, 0f, left);
        rightAnchor.Set(target, 1f, right);
        bottomAnchor.Set(target, 0f, bottom);
        topAnchor.Set(target, 1f, top);
        ResetAnchors();
        UpdateAnchors();
    }

    public void ResetAnchors()
    {
        foreach (var anchor in new[] { leftAnchor, rightAnchor, bottomAnchor, topAnchor })
        {
            anchor.rect = anchor.target == null ? null : anchor.target.GetComponent<UIRect>();
        }
    }

    public void UpdateAnchors()
    {
        if (isAnchored)
        {
            OnAnchor();
        }
    }

    /// <summary>
    /// Empty here, so a panel's anchors change nothing; in NGUI, panels fit their clip region to
    /// their anchors.
    /// </summary>
    protected virtual void OnAnchor()
    {
    }
}
