/*
 * Protobuf envelope for one action or event: type, field 1, names what the message is, and one of
 * the payload properties, fields 2 to 25, holds its data. In the shown host, replies set type
 * together with the matching payload, and received messages are switched on type to pick the
 * payload. Payloads that are not set stay null and are not written. The Type values are numbered
 * on their own, apart from the field tags: LIST_ROOMS_ACTION is 35, while list_rooms_action is
 * field 13.
 */
namespace protocol
{
    using ProtoBuf;

    [ProtoContract]
    public class pMessage : IExtensible
    {
        private IExtension __pbn__extensionData;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// When unset this reads as CHUNK_LIST_ACTION, value 0, so a message whose type was never
        /// filled in looks like a chunk list action.
        /// </summary>
        [ProtoMember(1)]
        public Type type { get; set; }

        [ProtoMember(2)]
        public pChatAction chat_action { get; set; }

        [ProtoMember(3)]
        public pCraftItemAction craft_item_action { get; set; }

        [ProtoMember(4)]
        public pDropItemAction drop_item_action { get; set; }

        [ProtoMember(5)]
        public pFallDownAction fall_down_action { get; set; }

        [ProtoMember(6)]
        public pHandAction hand_action { get; set; }

        [ProtoMember(7)]
        public pMoveInventoryItemAction move_inventory_item_action { get; set; }

        [ProtoMember(8)]
        public pOpenBlockEntityAction open_block_entity_action { get; set; }

        [ProtoMember(9)]
        public pPickItemAction pick_item_action { get; set; }

        [ProtoMember(10)]
        public pPlayerMoveAction player_move_action { get; set; }

        [ProtoMember(11)]
        public pPutBlockAction put_block_action { get; set; }

        [ProtoMember(12)]
        public pSubscribeChunksAction subscribe_chunks_action { get; set; }

        [ProtoMember(13)]
        public pListRoomsAction list_rooms_action { get; set; }

        [ProtoMember(14)]
        public pEditRoomAction edit_room_action { get; set; }

        [ProtoMember(15)]
        public pDeleteRoomAction delete_room_action { get; set; }

        [ProtoMember(16)]
        public pLikeRoomAction like_room_action { get; set; }

        [ProtoMember(17)]
        public pDeactivatePlayerAction deactivatePlayerAction { get; set; }

        [ProtoMember(18)]
        public pRoomListEvent room_list_event { get; set; }

        [ProtoMember(19)]
        public pPlayerMoveFailedEvent player_move_failed_event { get; set; }

        [ProtoMember(20)]
        public pCreateRoomAction create_room_action { get; set; }

        /// <summary>
        /// Success and failure events name the action they answer by a Type value in their
        /// action_type, not by which payload field that action used.
        /// </summary>
        [ProtoMember(21)]
        public pActionSucceededEvent action_succeeded_event { get; set; }

        [ProtoMember(22)]
        public pActionFailedEvent action_failed_event { get; set; }

        [ProtoMember(23)]
        public pJoinMapAction join_map_action { get; set; }

        [ProtoMember(24)]
        public pLeaveMapAction leave_map_action { get; set; }

        [ProtoMember(25)]
        public pRespawnAction respawn_action { get; set; }

        /// <summary>
        /// Several values, such as PING_ACTION or TABLIST_ACTION, have no payload property in this
        /// class, so a message of such a type carries only the tag.
        /// </summary>
        [ProtoContract]
        public enum Type
        {
            CHUNK_LIST_ACTION = 0,
            CHUNK_GROUP_ACTION = 1,
            CUSTOM_AUTHORIZE_ACTION = 2,
            PROTOCOL_SETUP_ACTION = 3,
            JOIN_MAP_ACTION = 4,
            UNSUBSCRIBE_CHUNKS_ACTION = 5,
            LEAVE_MAP_ACTION = 6,
            HAND_ACTION = 7,
            PING_ACTION = 8,
            RPC_ACTION = 9,
            SERIALIZED_ACTION = 10,
            ADVANCEMENT_ACTION = 11,
            STATISTICS_ACTION = 12,
            CHUNK_CACHED_ACTION = 13,
            TABLIST_ACTION = 14,
            ENTITY_DAMAGED_ACTION = 15,
            OPEN_BLOCK_ENTITY_ACTION = 16,
            CLOSE_BLOCK_ENTITY_ACTION = 17,
            MOVE_INVENTORY_ITEM_ACTION = 18,
            PICK_ITEM_ACTION = 19,
            DROP_ITEM_ACTION = 20,
            CRAFT_ITEM_ACTION = 21,
            CONFIRM_TRANSACTION_ACTION = 22,
            LOCATION_CHANGE_ACTION = 23,
            RESPAWN_ACTION = 24,
            FALL_DOWN_ACTION = 25,
            ATTACK_DEFENSE_ACTION = 26,
            STANDING_ACTION = 27,
            TELEPORT_ACTION = 28,
            CHAT_ACTION = 29,
            PLAYER_ANIMATION_ACTION = 30,
            PLAYER_MOVE_ACTION = 31,
            MECHANISM_ACTION = 32,
            PUT_BLOCK_ACTION = 33,
            SUICIDE_ACTION = 34,
            LIST_ROOMS_ACTION = 35,
            EDIT_ROOM_ACTION = 36,
            DELETE_ROOM_ACTION = 37,
            LIKE_ROOM_ACTION = 38,
            DEACTIVATE_PLAYER_ACTION = 39,
            /// <summary>
            /// ROOM_CREATE (40) is distinct from CREATE_ROOM_ACTION (45): the host answers a
            /// CREATE_ROOM_ACTION message with an event whose action_type is ROOM_CREATE, and does
            /// the same for edit and delete.
            /// </summary>
            ROOM_CREATE = 40,
            ROOM_EDIT = 41,
            ROOM_DELETE = 42,
            ROOM_LIST_EVENT = 43,
            PLAYER_MOVE_FAILED_EVENT = 44,
            CREATE_ROOM_ACTION = 45,
            ACTION_SUCCEEDED_EVENT = 46,
            ACTION_FAILED_EVENT = 47,
        }
    }
}
