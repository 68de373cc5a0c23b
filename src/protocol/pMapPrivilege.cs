/*
 * Protobuf enum of four privilege levels; an unset field reads as OWNER.
 */
namespace protocol
{
    using ProtoBuf;

    [ProtoContract]
    public enum pMapPrivilege
    {
        OWNER = 0,
        secret = 1,
        FRIENDS = 2,
        EVERYBODY = 3,
    }
}
