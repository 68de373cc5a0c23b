/*
 * Protobuf enum of two game modes; an unset field reads as SURVIVAL.
 */
namespace protocol
{
    using ProtoBuf;

    [ProtoContract]
    public enum pGameMode
    {
        SURVIVAL = 0,
        CREATIVE = 1,
    }
}
