using Planet.Service.Network;
using protocol;

// ReSharper disable once CheckNamespace
namespace Planet.Model.Network.Protobuf.Event {
  /// <summary>
  /// An event the server sends: built from its protocol message, it hands its content to the
  /// client's event service.
  /// </summary>
  public abstract class ProtoEvent {
    protected readonly pMessage Message;

    protected ProtoEvent(pMessage message) {
      Message = message;
    }

    public abstract pMessage.Type EventType { get; }

    public abstract void ProcessEvent(IProcessEventService processEventService);

    public override string ToString() {
      return EventType.ToString();
    }
  }
}
