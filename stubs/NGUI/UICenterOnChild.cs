// Stand-in for NGUI's UICenterOnChild: moves the scroll view so a child sits at the panel's centre, at once (no spring).
using UnityEngine;

public class UICenterOnChild : MonoBehaviour
{
    public delegate void OnCenterCallback(GameObject centeredObject);

    public delegate void OnFinished();

    public OnCenterCallback onCenter;
    public OnFinished onFinished;

    private GameObject _centeredObject;

    public GameObject centeredObject
    {
        get { return _centeredObject; }
    }

    /// <summary>Centres on the active child nearest to the panel's centre.</summary>
    public void Recenter()
    {
        var scrollView = NGUITools.FindInParents<UIScrollView>(gameObject);
        if (scrollView == null)
        {
            return;
        }
        var centre = PanelCentre(scrollView.panel);
        Transform closest = null;
        var closestDistance = float.MaxValue;
        for (var i = 0; i < transform.childCount; i++)
        {
            var child = transform.GetChild(i);
            if (!child.gameObject.activeSelf)
            {
                continue;
            }
            var position = PositionIn(child, scrollView.panel.cachedTransform);
            var distance = (position - centre).sqrMagnitude;
            if (distance < closestDistance)
            {
                closestDistance = distance;
                closest = child;
            }
        }
        if (closest != null)
        {
            CenterOn(closest);
        }
    }

    public void CenterOn(Transform target)
    {
        var scrollView = NGUITools.FindInParents<UIScrollView>(gameObject);
        if (scrollView == null || target == null)
        {
            return;
        }
        scrollView.centerOnChild = this;
        var panel = scrollView.panel;
        var offset = PositionIn(target, panel.cachedTransform) - PanelCentre(panel);
        // A scroll view moves horizontally, as NGUI's does by default.
        offset.y = 0f;
        offset.z = 0f;
        scrollView.MoveRelative(-offset);
        _centeredObject = target.gameObject;
        if (onCenter != null)
        {
            onCenter(_centeredObject);
        }
        // Here onFinished runs straight after onCenter; in NGUI it waits until the spring that
        // moves the panel comes to rest.
        if (onFinished != null)
        {
            onFinished();
        }
    }

    private static Vector3 PositionIn(Transform target, Transform root)
    {
        return root.InverseTransformPoint(target.position);
    }

    private static Vector3 PanelCentre(UIPanel panel)
    {
        var region = panel.finalClipRegion;
        return new Vector3(region.x, region.y, 0f);
    }
}
