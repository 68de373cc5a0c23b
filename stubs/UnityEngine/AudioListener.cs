// Stand-in for Unity's AudioListener: the component that hears the game's sound; nothing is played.
namespace UnityEngine
{
    public class AudioListener : Behaviour
    {
    }
}
