using Planet.Service.Network;
using protocol;

// ReSharper disable once CheckNamespace
namespace Planet.Model.Network.Protobuf.Event {
  /// <summary>
  /// The server refused an action, with the error that tells why.
  /// </summary>
  public class ActionFailedEvent : ProtoEvent {
    public ActionFailedEvent(pMessage message) : base(message) {
    }

    public override pMessage.Type EventType {
      get { return pMessage.Type.ACTION_FAILED_EVENT; }
    }

    public override void ProcessEvent(IProcessEventService processEventService) {
      processEventService.ProcessActionFailedEvent(Message.action_failed_event.error_code, Message.action_failed_event.action_type);
    }

  }
}
