/*
 * Builds a request for the room list of a given pRoomListType and keeps it in the inherited Msg's
 * list_rooms_action field, which ProtoMessage returns as the payload. MainMenu is its required
 * game state.
 */
using protocol;

// ReSharper disable once CheckNamespace
namespace Planet.Model.Network.Protobuf.Action {
  public class ListRoomsAction : ProtoAction {
    public ListRoomsAction(pRoomListType type) {
      Msg.list_rooms_action = new protocol.pListRoomsAction {
        type = type
      };
    }

    public override pMessage.Type ProtoActionType {
      get { return pMessage.Type.LIST_ROOMS_ACTION; }
    }

    protected override ProtoBuf.IExtensible ProtoMessage {
      get { return Msg.list_rooms_action; }
    }

    public override Planet.Enums.GameState RequiredGameState {
      get { return Planet.Enums.GameState.MainMenu; }
    }

    public override string ToString() {
      // Reads the type back from Msg, so the text shows the value that is actually carried rather
      // than a separate copy.
      return string.Format("{0} [type: {1}]", ProtoActionType, Msg.list_rooms_action.type);
    }
  }
}
