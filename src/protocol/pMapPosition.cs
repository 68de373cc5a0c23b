/*
 * Protobuf message placing a point as a pChunkPosition plus float x, y and z and pitch and yaw
 * angles; the class applies no range to any value, and an absent chunk_position stays null.
 */
namespace protocol
{
    using ProtoBuf;

    [ProtoContract]
    public class pMapPosition : IExtensible
    {
        private IExtension __pbn__extensionData;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        [ProtoMember(1)]
        public pChunkPosition chunk_position { get; set; }

        [ProtoMember(2)]
        public float x { get; set; }

        [ProtoMember(3)]
        public float y { get; set; }

        [ProtoMember(4)]
        public float z { get; set; }

        [ProtoMember(5)]
        public float pitch { get; set; }

        [ProtoMember(6)]
        public float yaw { get; set; }
    }
}
