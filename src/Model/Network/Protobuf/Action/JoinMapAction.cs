using Planet.Enums;
using protocol;

namespace Planet.Model.Network.Protobuf.Action {
  /// <summary>
  /// Asks to join the map; the server answers with the player's info and then streams the chunks.
  /// </summary>
  public class JoinMapAction : ProtoAction {
    public JoinMapAction() {
      Msg.join_map_action = new pJoinMapAction();
    }

    public override pMessage.Type ProtoActionType {
      get { return pMessage.Type.JOIN_MAP_ACTION; }
    }

    protected override ProtoBuf.IExtensible ProtoMessage {
      get { return Msg.join_map_action; }
    }

    public override GameState RequiredGameState {
      get { return GameState.MainMenu; }
    }
  }
}
