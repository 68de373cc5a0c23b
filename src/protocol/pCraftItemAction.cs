/*
 * Protobuf message for a craft action, with the recipe id as field 1 and extension data kept
 * alongside.
 */
namespace protocol
{
    using ProtoBuf;

    [ProtoContract]
    public class pCraftItemAction : IExtensible
    {
        private IExtension __pbn__extensionData;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        [ProtoMember(1)]
        public int recipe_id { get; set; }
    }
}
