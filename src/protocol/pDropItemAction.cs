/*
 * Protobuf message of two integers, a slot in field 1 and a count in field 2; the class sets no
 * range on either.
 */
namespace protocol
{
    using ProtoBuf;

    [ProtoContract]
    public class pDropItemAction : IExtensible
    {
        private IExtension __pbn__extensionData;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        [ProtoMember(1)]
        public int slot { get; set; }

        [ProtoMember(2)]
        public int count { get; set; }
    }
}
