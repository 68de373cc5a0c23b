using Planet.Enums;

// ReSharper disable once CheckNamespace
namespace Planet.Model.Network.Protobuf.Action {
  /// <summary>
  /// Asks the server to create a room from the given one; the server gives it its id.
  /// </summary>
  public class CreateRoomAction : ProtoAction {
    public CreateRoomAction(protocol.pRoom room) {
      Msg.create_room_action = new protocol.pCreateRoomAction {
        room = room
      };
    }

    public override protocol.pMessage.Type ProtoActionType {
      get { return protocol.pMessage.Type.CREATE_ROOM_ACTION; }
    }

    protected override ProtoBuf.IExtensible ProtoMessage {
      get { return Msg.create_room_action; }
    }

    public override GameState RequiredGameState {
      get { return GameState.MainMenu; }
    }
  }
}
