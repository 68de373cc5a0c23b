/*
 * Protobuf message pointing at a block by a pChunkPosition and an integer block_index; the index
 * range is not checked, and an absent chunk position stays null.
 */
namespace protocol
{
    using ProtoBuf;

    [ProtoContract]
    public class pOpenBlockEntityAction : IExtensible
    {
        private IExtension __pbn__extensionData;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        [ProtoMember(1)]
        public pChunkPosition chunk_position { get; set; }

        [ProtoMember(2)]
        public int block_index { get; set; }
    }
}
