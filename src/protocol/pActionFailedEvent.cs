/*
 * Protobuf message reporting a failed action: field 1 holds the error code, and field 2 holds the
 * message type of the action that failed.
 */
namespace protocol
{
    using ProtoBuf;

    [ProtoContract]
    public class pActionFailedEvent : IExtensible
    {
        private IExtension __pbn__extensionData;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        [ProtoMember(1)]
        public ActionError error_code { get; set; }

        [ProtoMember(2)]
        public pMessage.Type action_type { get; set; }
    }
}
