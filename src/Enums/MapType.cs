/*
 * Map kinds with explicit values. Original is 0 and so is the default.
 */
namespace Planet.Enums
{
    public enum MapType
    {
        Original = 0,
        Islands = 1
    }
}
