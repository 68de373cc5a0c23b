/*
 * Three outcomes of a check on surrounding chunks, implicitly numbered 0 to 2.
 */
namespace Planet.Enums
{
    public enum CheckChunksAroundResult
    {
        Surrounded, 
        SurroundedWithStubs, 
        NotSurrounded
    }
}
