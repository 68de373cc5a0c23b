/*
 * Rent chunk window actions: Close is 0 and TeleportToChunk is 1.
 */
namespace Planet.Enums.View
{
    public enum RentChunkWindowActionType
    {
        Close,
        TeleportToChunk,
    }
}
