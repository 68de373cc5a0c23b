using Planet.Service.Network;
using protocol;

// ReSharper disable once CheckNamespace
namespace Planet.Model.Network.Protobuf.Event {
  /// <summary>
  /// The server refused a move; the player goes back to the rollback position, if any.
  /// </summary>
  public class PlayerMoveFailedEvent : ProtoEvent {
    public PlayerMoveFailedEvent(pMessage message) : base(message) {
    }

    public override pMessage.Type EventType {
      get { return pMessage.Type.PLAYER_MOVE_FAILED_EVENT; }
    }

    public pMapPosition RollbackPosition {
      get { return Message.player_move_failed_event.rollback_position; }
    }

    public override void ProcessEvent(IProcessEventService processEventService) {
      processEventService.ProcessPlayerMoveFailedEvent(this);
    }
  }
}
