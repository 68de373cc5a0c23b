/*
 * Rented chunk list window actions, implicitly numbered 0 to 7, with Close as the default.
 */
namespace Planet.Enums.View
{
    public enum RentedChunksListWindowActionType
    {
        Close,
        RenewChunkRent,
        RentAllClicked, 
        SetChunkTitle,
        TeleportToChunk,
        RemoveChunkRent,
        RentChunkClicked,
        GoToStore,
    }
}
