/*
 * Protobuf message with one chunk's data: its position, a packed byte payload, an integer
 * changes_ttl, and flags for whether the chunk is a spawn chunk and whether it can be rented.
 */
namespace protocol
{
    using ProtoBuf;

    [ProtoContract]
    public class pChunkDataEvent : IExtensible
    {
        private IExtension __pbn__extensionData;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        [ProtoMember(1)]
        public pChunkPosition chunk_position { get; set; }

        [ProtoMember(2)]
        public byte[] packed_tdls { get; set; }

        [ProtoMember(3)]
        public int changes_ttl { get; set; }

        [ProtoMember(4)]
        public bool is_spawn { get; set; }

        [ProtoMember(5)]
        public bool is_rentable { get; set; }
    }
}
