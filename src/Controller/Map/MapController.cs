/*
 * Tracks how chunks load around the player. Rebuild records the square of chunk positions within
 * LookRadius of the player's chunk and sends one subscribe action for all of them. Each
 * ChunkLoaded event from the map checks whether every recorded position is present and ready; when
 * it is, AllRequestedChunksLoaded is raised once and the list is dropped. Separately,
 * InitialBuildChunksCompleted fires the first time every chunk around the player's current
 * position is ready. Destroy resets both checks and clears the map, so a later session can raise
 * them again.
 */
namespace Planet.Controller.Map
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Planet.Controller.Entity;
    using Planet.Enums;
    using Planet.Model.Map;
    using Planet.Model.Network.Protobuf.Action;
    using Planet.Service.Network;
    using Planet.Service.Options;
    using Planet.Tools.Map;

    /// <summary>
    /// Watches the chunks that arrive until all within the look radius around the player are ready;
    /// the map itself is not drawn in this build.
    /// </summary>
    public class MapController : IMapController
    {
        private readonly IMap _map;
        private readonly IPlayerController _playerController;
        private readonly IProcessActionService _processActionService;
        private bool _initialBuildCompleted;
        private List<Vector2i> _requestedChunks;

        public MapController(IOptionsService optionsService, IMap map, IPlayerController playerController,
            IProcessActionService processActionService)
        {
            _processActionService = processActionService;
            _map = map;
            _playerController = playerController;
            // The radius is copied once here; after that it changes only through SetLookRadius.
            LookRadius = optionsService.Options.ChunkletLookRadius;
            _map.ChunkLoaded += MapOnChunkLoaded;
        }

        public event Action InitialBuildChunksCompleted;

        public event Action<TeleportChunkLoadState> AllRequestedChunksLoaded;

        public int LookRadius { get; private set; }

        public void SetLookRadius(int lookRadius)
        {
            // The new radius applies to the next Rebuild and the next readiness check; chunks
            // already requested stay as they are.
            LookRadius = lookRadius;
        }

        public void Rebuild()
        {
            Vector2i center = Chunk.ToChunkPosition(_playerController.Position3I);
            _requestedChunks = new List<Vector2i>();
            // Example: LookRadius 2 gives a 5 by 5 square of 25 positions centred on the player's
            // chunk. A negative radius gives an empty list, which the All check counts as complete
            // at the next loaded chunk.
            for (int x = -LookRadius; x <= LookRadius; x++)
            {
                for (int z = -LookRadius; z <= LookRadius; z++)
                {
                    _requestedChunks.Add(new Vector2i(center.X + x, center.Z + z));
                }
            }
            _processActionService.SendAction(new SubscribeChunksAction(_requestedChunks));
        }

        public void Destroy()
        {
            // Dropping the list cancels any pending AllRequestedChunksLoaded, and resetting the
            // flag lets InitialBuildChunksCompleted fire again.
            _requestedChunks = null;
            _initialBuildCompleted = false;
            _map.Clear();
        }

        private void MapOnChunkLoaded(IChunk chunk)
        {
            // The whole list is checked on every loaded chunk because chunks can arrive in any
            // order; IsChunkPresent is tested before GetChunk is called.
            if (_requestedChunks != null && _requestedChunks.All(position => _map.IsChunkPresent(position) && _map.GetChunk(position).IsReady))
            {
                // Clearing the list before raising the event means it fires once per Rebuild, even
                // if a handler starts another Rebuild.
                _requestedChunks = null;
                var loaded = AllRequestedChunksLoaded;
                if (loaded != null)
                {
                    loaded(TeleportChunkLoadState.AllChunkLoaded);
                }
            }

            // Readiness is judged around the player's position at this moment, which may differ
            // from the centre of the last Rebuild.
            if (_initialBuildCompleted || !AreChunksAroundPlayerReady())
            {
                return;
            }

            _initialBuildCompleted = true;
            var handler = InitialBuildChunksCompleted;
            if (handler != null)
            {
                handler();
            }
        }

        private bool AreChunksAroundPlayerReady()
        {
            Vector2i center = Chunk.ToChunkPosition(_playerController.Position3I);
            for (int x = -LookRadius; x <= LookRadius; x++)
            {
                for (int z = -LookRadius; z <= LookRadius; z++)
                {
                    Vector2i position = new Vector2i(center.X + x, center.Z + z);
                    if (!_map.IsChunkPresent(position) || !_map.GetChunk(position).IsReady)
                    {
                        return false;
                    }
                }
            }

            return true;
        }
    }
}
