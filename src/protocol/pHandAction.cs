/*
 * Protobuf message pairing a HandGesture value in field 1 with an integer item slot in field 2;
 * the class checks neither of them.
 */
namespace protocol
{
    using ProtoBuf;

    [ProtoContract]
    public class pHandAction : IExtensible
    {
        private IExtension __pbn__extensionData;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        [ProtoMember(1)]
        public HandGesture gesture { get; set; }

        [ProtoMember(2)]
        public int item_slot { get; set; }
    }
}
