// Stand-in for NGUI's NGUITools: the helper that finds a component in an object or its parents.
using UnityEngine;

public static class NGUITools
{
    public static T FindInParents<T>(GameObject go) where T : Component
    {
        if (go == null)
        {
            return null;
        }
        for (var node = go.transform; node != null; node = node.parent)
        {
            var found = node.gameObject.GetComponent<T>();
            if (found != null)
            {
                return found;
            }
        }
        return null;
    }
}
