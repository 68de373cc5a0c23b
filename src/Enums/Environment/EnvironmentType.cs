/*
 * Environment kinds, implicitly numbered, with Unknown last at 4.
 */
namespace Planet.Enums.Environment
{
    public enum EnvironmentType
    {
        Air,
        Water,
        Lava,
        Portal,
        Unknown
    }
}
