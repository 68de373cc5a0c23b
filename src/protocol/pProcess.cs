/*
 * Protobuf message of an active flag and two 64-bit times, start and end; the class does not check
 * that start_time comes before end_time. pFurnace holds two of them.
 */
namespace protocol
{
    using ProtoBuf;

    [ProtoContract]
    public class pProcess : IExtensible
    {
        private IExtension __pbn__extensionData;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        [ProtoMember(1)]
        public bool is_active { get; set; }

        [ProtoMember(2)]
        public long start_time { get; set; }

        [ProtoMember(3)]
        public long end_time { get; set; }
    }
}
