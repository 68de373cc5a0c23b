/*
 * Declares no named values; default(AtlasType) is zero, which has no name.
 */
namespace Planet.Enums
{
    public enum AtlasType
    {
    }
}
