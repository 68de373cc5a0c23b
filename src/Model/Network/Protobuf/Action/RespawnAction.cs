using Planet.Enums;
using protocol;

namespace Planet.Model.Network.Protobuf.Action {
  /// <summary>
  /// Asks a dead player to be put back at the spawn point with full health.
  /// </summary>
  public class RespawnAction : ProtoAction {
    public RespawnAction() {
      Msg.respawn_action = new pRespawnAction();
    }

    public override pMessage.Type ProtoActionType {
      get { return pMessage.Type.RESPAWN_ACTION; }
    }

    protected override ProtoBuf.IExtensible ProtoMessage {
      get { return Msg.respawn_action; }
    }

    public override GameState RequiredGameState {
      get { return GameState.OnMap; }
    }
  }
}
