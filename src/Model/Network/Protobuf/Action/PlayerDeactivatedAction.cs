/*
 * Carries no data: the constructor only puts an empty pDeactivatePlayerAction on the inherited
 * Msg, so the DEACTIVATE_PLAYER_ACTION tag is the whole request. It requires OnMap and reports
 * Logging as true.
 */
using protocol;

namespace Planet.Model.Network.Protobuf.Action {
  internal class PlayerDeactivatedAction : ProtoAction {
    public PlayerDeactivatedAction() {
      Msg.deactivatePlayerAction = new pDeactivatePlayerAction();
    }

    public override pMessage.Type ProtoActionType {
      get { return pMessage.Type.DEACTIVATE_PLAYER_ACTION; }
    }

    protected override ProtoBuf.IExtensible ProtoMessage {
      get { return Msg.deactivatePlayerAction; }
    }

    public override Planet.Enums.GameState RequiredGameState {
      get { return Planet.Enums.GameState.OnMap; }
    }

    public override bool Logging {
      get { return true; }
    }
  }
}
