/*
 * Protobuf message carrying a list of pChunkPosition; the list is created once and has no setter,
 * so a read appends to it and an empty list writes nothing.
 */
namespace protocol
{
    using System.Collections.Generic;

    using ProtoBuf;

    [ProtoContract]
    public class pSubscribeChunksAction : IExtensible
    {
        private IExtension __pbn__extensionData;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        [ProtoMember(1)]
        public List<pChunkPosition> chunk_positions { get; } = new List<pChunkPosition>();
    }
}
