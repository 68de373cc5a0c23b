/*
 * Block shapes are implicitly numbered 0 to 2, so Cube is the default.
 */
namespace Planet.Enums
{
    public enum BlockType
    {
        Cube,
        Flat,
        Stairs,
    }
}
