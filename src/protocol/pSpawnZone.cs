/*
 * Protobuf message that declares no fields; fields it receives are kept in its extension data.
 */
namespace protocol
{
    using ProtoBuf;

    [ProtoContract]
    public class pSpawnZone : IExtensible
    {
        private IExtension __pbn__extensionData;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }
}
