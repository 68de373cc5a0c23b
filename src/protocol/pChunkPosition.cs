/*
 * Protobuf message holding a chunk's x coordinate in field 1 and its z coordinate in field 2;
 * unset fields read as 0.
 */
namespace protocol
{
    using ProtoBuf;

    [ProtoContract]
    public class pChunkPosition : IExtensible
    {
        private IExtension __pbn__extensionData;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        [ProtoMember(1)]
        public int x { get; set; }

        [ProtoMember(2)]
        public int z { get; set; }
    }
}
