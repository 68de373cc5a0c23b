using Planet.Enums;
using protocol;

namespace Planet.Model.Network.Protobuf.Action {
  /// <summary>
  /// Leaves the map; the server answers with the map-left event.
  /// </summary>
  public class LeaveMapAction : ProtoAction {
    public LeaveMapAction() {
      Msg.leave_map_action = new pLeaveMapAction();
    }

    public override pMessage.Type ProtoActionType {
      get { return pMessage.Type.LEAVE_MAP_ACTION; }
    }

    protected override ProtoBuf.IExtensible ProtoMessage {
      get { return Msg.leave_map_action; }
    }

    public override GameState RequiredGameState {
      get { return GameState.OnMap; }
    }
  }
}
