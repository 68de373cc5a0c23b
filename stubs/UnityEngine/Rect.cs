// Stand-in for Unity's Rect: a 2D rectangle; the game only passes an empty one along.
namespace UnityEngine
{
    public struct Rect
    {
    }
}
