/*
 * Sends the player's position as a chunk position plus a float offset inside that chunk, along
 * with yaw and pitch, and can only be sent while on the map.
 */
using Planet.Enums;
using Planet.Model.Map;
using Planet.Tools.Map;
using protocol;
using UnityEngine;

namespace Planet.Model.Network.Protobuf.Action {
  /// <summary>
  /// Reports the player's position and facing: the chunk and the position inside it.
  /// </summary>
  public class PlayerMoveAction : ProtoAction {
    public PlayerMoveAction(Vector3 at, float yaw, float pitch) {
      // Each axis is floored first so that negatives go to the lower chunk: x = -0.5 floors to -1,
      // which is chunk -1.
      Vector2i chunkPosition = Chunk.ToChunkPosition(new Vector3i(Mathf.FloorToInt(at.x), Mathf.FloorToInt(at.y), Mathf.FloorToInt(at.z)));
      // The same x gives local 15.5, so chunk -1 * 16 + 15.5 gives back -0.5; y is sent unchanged.
      Vector3 localPosition = Chunk.ToLocalPosition(at);
      Msg.player_move_action = new pPlayerMoveAction {
        player_position = new pMapPosition {
          chunk_position = new pChunkPosition {x = chunkPosition.X, z = chunkPosition.Z},
          x = localPosition.x,
          y = localPosition.y,
          z = localPosition.z,
          yaw = yaw,
          pitch = pitch
        }
      };
    }

    public override pMessage.Type ProtoActionType {
      get { return pMessage.Type.PLAYER_MOVE_ACTION; }
    }

    protected override ProtoBuf.IExtensible ProtoMessage {
      get { return Msg.player_move_action; }
    }

    public override GameState RequiredGameState {
      get { return GameState.OnMap; }
    }
  }
}
