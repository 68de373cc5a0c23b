/*
 * Outcomes of processing a block; Success is zero, so it is the default value.
 */
namespace Planet.Controller.Game
{
    public enum ProcessBlockResult
    {
        Success,
        SpawnZone,
        Failed,
        RentedChunk,
        SuccessInMyChunk
    }
}
