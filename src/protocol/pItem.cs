/*
 * Protobuf message of two integers, type and metadata; the class gives neither a range, and both
 * read as 0 when absent.
 */
namespace protocol
{
    using ProtoBuf;

    [ProtoContract]
    public class pItem : IExtensible
    {
        private IExtension __pbn__extensionData;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        [ProtoMember(1)]
        public int type { get; set; }

        [ProtoMember(2)]
        public int metadata { get; set; }
    }
}
