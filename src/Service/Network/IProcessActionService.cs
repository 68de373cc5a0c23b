namespace Planet.Service.Network
{
    using Planet.Enums;

    using protocol;

    using Uniject.Interface;

    /// <summary>
    /// Sends the client's actions to the server, each only in the game state it requires.
    /// </summary>
    public interface IProcessActionService : IReleasable
    {
        GameState GameState { get; }

        void SetGameState(GameState gameState);

        /// <summary>
        /// Sends an action; one that requires another game state than the current one is dropped.
        /// </summary>
        void SendAction(ProtoAction action);

        void CreateRoomAction(pRoom room);

        void DeleteRoomAction(long roomId);

        void EditRoomAction(pRoom room);

        void JoinMapAction();

        void LeaveMapAction();

        /// <summary>
        /// Asks for one room list; the reply comes as a room list event of the same type.
        /// </summary>
        void ListRoomsRequestAction(pRoomListType type);

        void RespawnAction();
    }
}
