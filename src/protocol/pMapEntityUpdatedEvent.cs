/*
 * Protobuf message pairing a source entity id with the pMapEntity it concerns; an absent entity
 * field stays null.
 */
namespace protocol
{
    using ProtoBuf;

    [ProtoContract]
    public class pMapEntityUpdatedEvent : IExtensible
    {
        private IExtension __pbn__extensionData;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        [ProtoMember(1)]
        public long source_entity_id { get; set; }

        [ProtoMember(2)]
        public pMapEntity entity { get; set; }
    }
}
