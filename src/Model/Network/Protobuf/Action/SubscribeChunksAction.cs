/*
 * Copies each chunk position into a subscribe message, keeping order and repeats, and sends it
 * with type CHUNK_LIST_ACTION while on the map.
 */
using Planet.Enums;
using protocol;

namespace Planet.Model.Network.Protobuf.Action {
  /// <summary>
  /// Subscribes to the chunks around the player, which the server then sends.
  /// </summary>
  public class SubscribeChunksAction : ProtoAction {
    public SubscribeChunksAction(System.Collections.Generic.IEnumerable<Planet.Tools.Map.Vector2i> chunkPositions) {
      Msg.subscribe_chunks_action = new pSubscribeChunksAction();
      // The sequence is read once here, so later changes to it are not reflected in the message.
      foreach (var position in chunkPositions) {
        Msg.subscribe_chunks_action.chunk_positions.Add(new pChunkPosition {x = position.X, z = position.Z});
      }
    }

    public override pMessage.Type ProtoActionType {
      get { return pMessage.Type.CHUNK_LIST_ACTION; }
    }

    protected override ProtoBuf.IExtensible ProtoMessage {
      get { return Msg.subscribe_chunks_action; }
    }

    public override GameState RequiredGameState {
      get { return GameState.OnMap; }
    }
  }
}
