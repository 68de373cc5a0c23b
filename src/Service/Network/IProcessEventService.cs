namespace Planet.Service.Network
{
    using System;
    using System.Collections.Generic;

    using Planet.Model.Map.Block;
    using Planet.Model.Network.Protobuf.Event;
    using Planet.Tools.Map;

    using protocol;

    /// <summary>
    /// Applies the server's events to the client's state: the player, the inventories, the map and
    /// its entities, and raises them to the controllers that show them.
    /// </summary>
    public interface IProcessEventService
    {
        event Action<pPlayerInfo> JoinMapSucceeded;

        event Action MapLeft;

        /// <summary>
        /// Raised with the damaged entity's id, whether it died, and the kind of damage.
        /// </summary>
        event Action<long, bool, pDamageType> EntityDamaged;

        /// <summary>
        /// Raised with the sender, the message and its language prefix.
        /// </summary>
        event Action<long, string, string> ChatMessage;

        /// <summary>
        /// Raised with the list type and the rooms of a room list reply.
        /// </summary>
        event Action<pRoomListType, List<pRoom>> RoomList;

        /// <summary>
        /// Raised with the type of the action that the server carried out, such as ROOM_CREATE.
        /// </summary>
        event Action<pMessage.Type> ActionSucceeded;

        /// <summary>
        /// Raised with the server's error and the type of the action that it refused.
        /// </summary>
        event Action<ActionError, pMessage.Type> ActionFailed;

        void ProcessActionFailedEvent(ActionError actionError, pMessage.Type actionType);

        void ProcessActionSucceededEvent(pMessage.Type actionType);

        void ProcessBlockEntityOpenedEvent(pBlockEntity blockEntity);

        void ProcessBlockEntityUpdatedEvent(pBlockEntity blockEntity);

        void ProcessChunkDataEvent(Vector2i chunkPosition, pChunkDataEvent chunkDataEvent);

        void ProcessCraftingSucceededEvent();

        void ProcessEntityClosedEvent();

        void ProcessEntityDamagedEvent(long entityId, long sourceEntityId, bool isDead, pDamageType damageType);

        /// <summary>
        /// Sets the given slots: of the open tile entity when isTileEntity is true, else of the
        /// player's inventory. An empty stack (type 0 or size 0) empties its slot.
        /// </summary>
        void ProcessInventoryUpdatedEvent(List<int> slots, List<pItemStack> itemStacks, bool isTileEntity);

        void ProcessItemPickedUpEvent(long entityId, long playerId);

        void ProcessJoinMapSucceeded(pPlayerInfo playerInfo, long worldTime);

        void ProcessMapEntityRemovedEvent(long entityId);

        void ProcessMapEntityUpdatedEvent(pMapEntityUpdatedEvent mapEntityUpdatedEvent);

        void ProcessMapLeftEvent();

        void ProcessPingEvent();

        void ProcessPlayerMoveFailedEvent(PlayerMoveFailedEvent playerMoveFailedEvent);

        void ProcessProtoChatEvent(long playerId, string message, string localePrefix);

        void ProcessPutBlockEvent(BlockInfo block, long playerId);

        void ProcessRoomListEvent(pRoomListType type, List<pRoom> rooms);

        void ProcessUpdatePlayerInfoEvent(pPlayerInfo playerInfo);
    }
}
