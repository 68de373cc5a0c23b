/*
 * Protobuf message of two slot numbers, an item type, a count and a to_player_inventory flag; the
 * class checks none of them, and an absent flag reads as false.
 */
namespace protocol
{
    using ProtoBuf;

    [ProtoContract]
    public class pMoveInventoryItemAction : IExtensible
    {
        private IExtension __pbn__extensionData;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        [ProtoMember(1)]
        public int source_slot { get; set; }

        [ProtoMember(2)]
        public int target_slot { get; set; }

        [ProtoMember(3)]
        public int item_type { get; set; }

        [ProtoMember(4)]
        public int count { get; set; }

        [ProtoMember(5)]
        public bool to_player_inventory { get; set; }
    }
}
