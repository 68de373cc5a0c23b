/*
 * Two light kinds with explicit values: Sky is 0 and Block is 1.
 */
namespace Planet.Enums
{
    public enum LightType
    {
        Sky = 0,
        Block = 1
    }
}
