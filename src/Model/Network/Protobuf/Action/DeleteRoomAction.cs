/*
 * Wraps a request to delete one room by id in a pDeleteRoomAction stored on the inherited Msg and
 * returned as ProtoMessage. It is tagged DELETE_ROOM_ACTION, declares MainMenu as its required
 * game state and reports Logging as true.
 */
using Planet.Enums;

// ReSharper disable once CheckNamespace
namespace Planet.Model.Network.Protobuf.Action {
  public class DeleteRoomAction : ProtoAction {
    public DeleteRoomAction(long roomId) {
      Msg.delete_room_action = new protocol.pDeleteRoomAction {
        room_id = roomId
      };
    }

    public override protocol.pMessage.Type ProtoActionType {
      get { return protocol.pMessage.Type.DELETE_ROOM_ACTION; }
    }

    protected override ProtoBuf.IExtensible ProtoMessage {
      get { return Msg.delete_room_action; }
    }

    public override GameState RequiredGameState {
      get { return GameState.MainMenu; }
    }

    public override bool Logging {
      get { return true; }
    }

    public override string ToString() {
      return string.Format("{0} [roomId: {1}]", ProtoActionType, Msg.delete_room_action.room_id);
    }
  }
}
