// Stand-in for Unity's Texture: a named image asset; no pixels are shipped or drawn.
namespace UnityEngine
{
    public class Texture : Object
    {
    }
}
