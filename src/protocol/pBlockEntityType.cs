/*
 * Protobuf enum of block entity kinds: chest is 0 and furnace is 1.
 */
namespace protocol
{
    using ProtoBuf;

    [ProtoContract]
    public enum pBlockEntityType
    {
        PROTO_CHEST = 0,
        PROTO_FURNACE = 1,
    }
}
