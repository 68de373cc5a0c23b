/*
 * Protobuf message carrying one pMapPosition in field 1; a message read without it leaves
 * player_position null.
 */
namespace protocol
{
    using ProtoBuf;

    [ProtoContract]
    public class pPlayerMoveAction : IExtensible
    {
        private IExtension __pbn__extensionData;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        [ProtoMember(1)]
        public pMapPosition player_position { get; set; }
    }
}
