/*
 * Protobuf message of two pProcess values, one for fuel and one for the item; each stays null when
 * its field is absent.
 */
namespace protocol
{
    using ProtoBuf;

    [ProtoContract]
    public class pFurnace : IExtensible
    {
        private IExtension __pbn__extensionData;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        [ProtoMember(1)]
        public pProcess fuel_burning_process { get; set; }

        [ProtoMember(2)]
        public pProcess item_burning_process { get; set; }
    }
}
