/*
 * Contract that turns one protocol message into a ProtoEvent.
 */
using Planet.Model.Network.Protobuf.Event;
using protocol;

namespace Planet.Model.Network.Protobuf
{
	public interface IProtoEventFactory
	{
		ProtoEvent Create (pMessage message);
	}
}
