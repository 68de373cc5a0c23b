using Planet.Service.Network;
using protocol;

// ReSharper disable once CheckNamespace
namespace Planet.Model.Network.Protobuf.Event {
  /// <summary>
  /// The server carried out an action; the type tells which, such as ROOM_CREATE.
  /// </summary>
  public class ActionSucceededEvent : ProtoEvent {
    public ActionSucceededEvent(pMessage message) : base(message) {
    }

    public override pMessage.Type EventType {
      get { return pMessage.Type.ACTION_SUCCEEDED_EVENT; }
    }

    public override void ProcessEvent(IProcessEventService processEventService) {
      processEventService.ProcessActionSucceededEvent(Message.action_succeeded_event.action_type);
    }
  }
}
