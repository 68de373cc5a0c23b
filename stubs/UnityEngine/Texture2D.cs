// Stand-in for Unity's Texture2D: a named 2D image asset; no pixels are shipped or drawn.
namespace UnityEngine
{
    public class Texture2D : Texture
    {
    }
}
