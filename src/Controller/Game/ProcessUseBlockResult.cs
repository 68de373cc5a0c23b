/*
 * Outcomes of using a block; Success is zero, so it is the default value.
 */
namespace Planet.Controller.Game
{
    public enum ProcessUseBlockResult
    {
        Success,
        RentChunk,
        Failed
    }
}
