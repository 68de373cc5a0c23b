/*
 * Protobuf enum that declares no named values; every value read stays unnamed.
 */
namespace protocol
{
    using ProtoBuf;

    [ProtoContract]
    public enum pMovementType
    {
    }
}
