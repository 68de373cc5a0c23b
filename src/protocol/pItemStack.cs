/*
 * Protobuf message pairing a pItem with an integer size; pInventory lists these and pItemEntity
 * wraps one.
 */
namespace protocol
{
    using ProtoBuf;

    [ProtoContract]
    public class pItemStack : IExtensible
    {
        private IExtension __pbn__extensionData;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        [ProtoMember(1)]
        public pItem item { get; set; }

        [ProtoMember(2)]
        public int size { get; set; }
    }
}
