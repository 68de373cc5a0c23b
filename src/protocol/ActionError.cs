/*
 * Protobuf enum of failure codes carried in an action failed event.
 */
namespace protocol
{
    using ProtoBuf;

    [ProtoContract]
    public enum ActionError
    {
        MAPS_COUNT_LIMITATION = 0,
        MOVE_PLAYER_FAILED_CHUNK_NOT_LOADED = 1,
        ROOM_NAME_IS_NOT_AVAILABLE = 2,
        ROOM_NAME_RESERVED = 3,
    }
}
