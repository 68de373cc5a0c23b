/*
 * Protobuf message returning a list of pRoom tagged with the pRoomListType it answers. The list
 * has no setter, so reading appends rooms to it.
 */
namespace protocol
{
    using System.Collections.Generic;

    using ProtoBuf;

    [ProtoContract]
    public class pRoomListEvent : IExtensible
    {
        private IExtension __pbn__extensionData;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        [ProtoMember(1)]
        public pRoomListType type { get; set; }

        [ProtoMember(2)]
        public List<pRoom> rooms { get; } = new List<pRoom>();
    }
}
