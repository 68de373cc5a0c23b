// Stand-in for Unity's MonoBehaviour: the base of script components, whose messages the host calls.
namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
    }
}
