/*
 * Contract that reads a single ProtoEvent from a stream.
 */
using System.IO;
using Planet.Model.Network.Protobuf.Event;

namespace Planet.Model.Network.Protobuf
{
	public interface IProtoEventParser
	{
		ProtoEvent Parse (Stream stream);
	}
}
