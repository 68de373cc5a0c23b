// Stand-in for Unity's Font: a named font asset; no glyphs are drawn.
namespace UnityEngine
{
    public class Font : Object
    {
    }
}
