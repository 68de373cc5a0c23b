/*
 * Protobuf enum of five room list kinds; an unset field reads as OWNED.
 */
namespace protocol
{
    using ProtoBuf;

    [ProtoContract]
    public enum pRoomListType
    {
        OWNED = 0,
        FRIENDS = 1,
        PUBLIC_WITH_FRIENDS = 2,
        PUBLIC_ONLY_FRIEND = 3,
        PUBLIC_WITHOUT_FRIENDS = 4,
    }
}
