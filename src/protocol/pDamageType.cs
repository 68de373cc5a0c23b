/*
 * Protobuf enum of two damage kinds; an unset field reads as FALL_DAMAGE.
 */
namespace protocol
{
    using ProtoBuf;

    [ProtoContract]
    public enum pDamageType
    {
        FALL_DAMAGE = 0,
        SUICIDE = 1,
    }
}
