// Stand-in for Unity's Mesh: a named model asset; no geometry is shipped or rendered.
namespace UnityEngine
{
    public class Mesh : Object
    {
    }
}
