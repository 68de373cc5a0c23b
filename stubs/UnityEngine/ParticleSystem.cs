// Stand-in for Unity's ParticleSystem: a particle effect component; nothing is drawn.
namespace UnityEngine
{
    public class ParticleSystem : Component
    {
    }
}
