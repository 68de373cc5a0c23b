// Stand-in for NGUI's UIGrid: lays its active children out in cells, row by row or column by column.
using System.Collections.Generic;
using UnityEngine;

public class UIGrid : MonoBehaviour
{
    public enum Arrangement
    {
        Horizontal,
        Vertical
    }

    public enum Sorting
    {
        None,
        Alphabetic
    }

    public Arrangement arrangement = Arrangement.Horizontal;
    public Sorting sorting = Sorting.None;
    public int maxPerLine;
    public float cellWidth = 200f;
    public float cellHeight = 200f;
    public bool repositionNow;

    public List<Transform> GetChildList()
    {
        var children = new List<Transform>();
        for (var i = 0; i < transform.childCount; i++)
        {
            var child = transform.GetChild(i);
            if (child.gameObject.activeSelf)
            {
                children.Add(child);
            }
        }
        if (sorting == Sorting.Alphabetic)
        {
            children.Sort((a, b) => string.CompareOrdinal(a.name, b.name));
        }
        return children;
    }

    public void Reposition()
    {
        repositionNow = false;
        var children = GetChildList();
        for (var i = 0; i < children.Count; i++)
        {
            var along = maxPerLine > 0 ? i % maxPerLine : i;
            var across = maxPerLine > 0 ? i / maxPerLine : 0;
            var x = arrangement == Arrangement.Horizontal ? along : across;
            var y = arrangement == Arrangement.Horizontal ? across : along;
            var depth = children[i].localPosition.z;
            children[i].localPosition = new Vector3(x * cellWidth, -y * cellHeight, depth);
        }
    }

    /// <summary>Called by the host each frame.</summary>
    private void Update()
    {
        if (repositionNow)
        {
            Reposition();
        }
    }
}
