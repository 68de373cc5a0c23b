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

    public Arrangement arrangement = Arrangement.Horizontal;
    public int maxPerLine;
    public float cellWidth = 200f;
    public float cellHeight = 200f;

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
        return children;
    }

    /// <summary>
    /// Unlike NGUI's grid, this ignores sorting and pivot: cell 0 sits at the local origin, cells
    /// run right and down.
    /// </summary>
    public void Reposition()
    {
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
}
