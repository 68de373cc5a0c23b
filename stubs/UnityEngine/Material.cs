// Stand-in for Unity's Material: a named material asset; nothing is rendered.
namespace UnityEngine
{
    public class Material : Object
    {
    }
}
