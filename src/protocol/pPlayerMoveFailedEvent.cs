/*
 * Protobuf message pairing an ActionError code with a pMapPosition, rollback_position; an absent
 * position stays null, and an absent code reads as the ActionError value 0.
 */
namespace protocol
{
    using ProtoBuf;

    [ProtoContract]
    public class pPlayerMoveFailedEvent : IExtensible
    {
        private IExtension __pbn__extensionData;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        [ProtoMember(1)]
        public ActionError error_code { get; set; }

        [ProtoMember(2)]
        public pMapPosition rollback_position { get; set; }
    }
}
