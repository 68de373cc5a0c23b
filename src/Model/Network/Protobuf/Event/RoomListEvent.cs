/*
 * Holds the room_list_event payload of an incoming message and, when processed, passes its list
 * type and rooms to the event service's ProcessRoomListEvent.
 */
using Planet.Service.Network;
using protocol;

// ReSharper disable once CheckNamespace
namespace Planet.Model.Network.Protobuf.Event {
  public class RoomListEvent : ProtoEvent {
    private readonly pRoomListEvent _event;

    public RoomListEvent(pMessage message) : base(message) {
      // Without this payload, _event stays null, and both ProcessEvent and ToString dereference
      // it, so they need the payload present.
      if (message.room_list_event != null) {
        _event = message.room_list_event;
      }
    }

    public override pMessage.Type EventType {
      get { return pMessage.Type.ROOM_LIST_EVENT; }
    }

    public override void ProcessEvent(IProcessEventService processEventService) {
      processEventService.ProcessRoomListEvent(_event.type, _event.rooms);
    }

    public override string ToString() {
      return string.Format("{0}: [type:{1}, count:{2}]", EventType, _event.type, _event.rooms.Count);
    }
  }
}
