/*
 * Wraps a whole pRoom in a pEditRoomAction stored on the inherited Msg, so the edited room goes
 * out as one EDIT_ROOM_ACTION payload, with MainMenu declared as the required game state.
 */
using Planet.Enums;

// ReSharper disable once CheckNamespace
namespace Planet.Model.Network.Protobuf.Action {
  public class EditRoomAction : ProtoAction {
    public EditRoomAction(protocol.pRoom room) {
      Msg.edit_room_action = new protocol.pEditRoomAction {
        room = room
      };
    }

    public override protocol.pMessage.Type ProtoActionType {
      get { return protocol.pMessage.Type.EDIT_ROOM_ACTION; }
    }

    protected override ProtoBuf.IExtensible ProtoMessage {
      get { return Msg.edit_room_action; }
    }

    public override GameState RequiredGameState {
      get { return GameState.MainMenu; }
    }
  }
}
