/*
 * Declares no named values; default(ParticleType) is zero, which has no name.
 */
namespace Planet.Enums
{
    public enum ParticleType
    {
    }
}
