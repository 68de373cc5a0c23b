/*
 * Wraps a received message in the ProtoEvent subclass for its type.
 */
using System;
using Planet.Model.Network.Protobuf.Event;
using protocol;

namespace Planet.Model.Network.Protobuf
{
	/// <summary>
	/// Makes the game event of each event message type.
	/// </summary>
	public class ProtoEventFactory : IProtoEventFactory
	{
		public ProtoEvent Create (pMessage message)
		{
			switch (message.type)
			{
				case pMessage.Type.ROOM_LIST_EVENT:
					return new RoomListEvent(message);
				case pMessage.Type.ACTION_SUCCEEDED_EVENT:
					return new ActionSucceededEvent(message);
				case pMessage.Type.ACTION_FAILED_EVENT:
					return new ActionFailedEvent(message);
				case pMessage.Type.PLAYER_MOVE_FAILED_EVENT:
					return new PlayerMoveFailedEvent(message);
				// Only these four types are handled; any other type throws
				// ArgumentOutOfRangeException with the type's name as the parameter name.
				default:
					throw new ArgumentOutOfRangeException(message.type.ToString());
			}
		}
	}
}
