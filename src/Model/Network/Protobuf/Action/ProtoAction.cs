using Planet.Enums;
using protocol;

// ReSharper disable once CheckNamespace
namespace Planet {
  /// <summary>
  /// An action the client sends: Msg is the protocol message, typed by ProtoActionType, whose
  /// payload field ProtoMessage returns.
  /// </summary>
  public abstract class ProtoAction {
    private readonly pMessage _msg = new pMessage();

    public pMessage Msg {
      get {
        _msg.type = ProtoActionType;
        return _msg;
      }
    }

    public abstract pMessage.Type ProtoActionType { get; }

    protected abstract ProtoBuf.IExtensible ProtoMessage { get; }

    public abstract GameState RequiredGameState { get; }

    public virtual bool Logging {
      get { return false; }
    }

    public override string ToString() {
      return string.Format("{0} [{1}]", ProtoActionType, ProtoMessage);
    }
  }
}
