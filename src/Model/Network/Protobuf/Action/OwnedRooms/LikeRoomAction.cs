/*
 * Wraps a like for one room id in a pLikeRoomAction on the inherited Msg; unlike the other room
 * actions here, it declares OnMap as its required state.
 */
using Planet.Enums;
using protocol;

namespace Planet.Model.Network.Protobuf.Action.OwnedRooms {
  internal class LikeRoomAction : ProtoAction {
    public LikeRoomAction(long roomId) {
      Msg.like_room_action = new pLikeRoomAction {
        room_id = roomId
      };
    }

    public override pMessage.Type ProtoActionType {
      get { return pMessage.Type.LIKE_ROOM_ACTION; }
    }

    protected override ProtoBuf.IExtensible ProtoMessage {
      get { return Msg.like_room_action; }
    }

    public override GameState RequiredGameState {
      get { return GameState.OnMap; }
    }
  }
}
