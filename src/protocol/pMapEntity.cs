/*
 * Protobuf message for one map entity: a 64-bit id, a pMapPosition, a pItemEntity and an integer
 * color. pMapEntityUpdatedEvent carries it, and reference fields that are absent stay null.
 */
namespace protocol
{
    using ProtoBuf;

    [ProtoContract]
    public class pMapEntity : IExtensible
    {
        private IExtension __pbn__extensionData;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        [ProtoMember(1)]
        public long entity_id { get; set; }

        [ProtoMember(2)]
        public pMapPosition position { get; set; }

        [ProtoMember(3)]
        public pItemEntity item_entity { get; set; }

        [ProtoMember(4)]
        public int color { get; set; }
    }
}
