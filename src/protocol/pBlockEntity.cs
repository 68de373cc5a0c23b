/*
 * Protobuf message that locates a block entity by block index and chunk position and gives its
 * pBlockEntityType, with fields 4 and 5 for furnace and inventory data.
 */
namespace protocol
{
    using ProtoBuf;

    [ProtoContract]
    public class pBlockEntity : IExtensible
    {
        private IExtension __pbn__extensionData;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        [ProtoMember(1)]
        public int block_index { get; set; }

        [ProtoMember(2)]
        public pChunkPosition chunk_position { get; set; }

        [ProtoMember(3)]
        public pBlockEntityType type { get; set; }

        [ProtoMember(4)]
        public pFurnace furnace { get; set; }

        [ProtoMember(5)]
        public pInventory inventory { get; set; }
    }
}
