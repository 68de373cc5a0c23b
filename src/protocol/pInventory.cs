/*
 * Protobuf message holding a list of pItemStack; the list is created once and has no setter, so
 * reading appends stacks to it.
 */
namespace protocol
{
    using System.Collections.Generic;

    using ProtoBuf;

    [ProtoContract]
    public class pInventory : IExtensible
    {
        private IExtension __pbn__extensionData;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        [ProtoMember(1)]
        public List<pItemStack> item_stacks { get; } = new List<pItemStack>();
    }
}
