/*
 * Protobuf enum of hand gestures; RIGHT_CLICK (0) is its only value.
 */
namespace protocol
{
    using ProtoBuf;

    [ProtoContract]
    public enum HandGesture
    {
        RIGHT_CLICK = 0,
    }
}
