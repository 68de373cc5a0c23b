/*
 * Protobuf message carrying one float, fall_height, in field 1; when the field is absent it reads
 * as 0.
 */
namespace protocol
{
    using ProtoBuf;

    [ProtoContract]
    public class pFallDownAction : IExtensible
    {
        private IExtension __pbn__extensionData;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        [ProtoMember(1)]
        public float fall_height { get; set; }
    }
}
