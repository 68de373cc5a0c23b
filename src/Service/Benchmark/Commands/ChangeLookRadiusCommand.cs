/*
 * Switches the look radius for one benchmark pack and finishes once the map reports all requested
 * chunks loaded. FPS recording restarts here, so chunk loading at the new radius counts toward the
 * pack's average, which BenchmarkResultCommand later reads.
 */
using Planet.Controller;
using Planet.Controller.Map;
using Planet.Enums;
using Planet.Service.Options;

namespace Planet.Service.Benchmark.Commands
{
    public class ChangeLookRadiusCommand : Planet.Service.Commands.Command
    {
        private readonly IAverageFPS _averageFps;
        private readonly IMapController _mapController;
        private readonly IOptionsService _optionsService;
        private readonly int _radius;

        public ChangeLookRadiusCommand(int radius, IMapController mapController, IOptionsService optionsService, IAverageFPS averageFps)
        {
            _radius = radius;
            _mapController = mapController;
            _optionsService = optionsService;
            _averageFps = averageFps;
        }

        private void MapControllerOnAllRequestedChunksLoaded(TeleportChunkLoadState teleportChunkLoadState)
        {
            // Other load states are ignored, and the handler stays subscribed until the full load
            // arrives.
            if (teleportChunkLoadState == TeleportChunkLoadState.AllChunkLoaded)
            {
                _mapController.AllRequestedChunksLoaded -= MapControllerOnAllRequestedChunksLoaded;
                // Marks the command done and calls its callback, which in BenchmarkService starts
                // the next command.
                IsDone = true;
                ExecuteCallback();
            }
        }

        public override void Execute()
        {
            _averageFps.Reset();
            _averageFps.StartRecord();
            _optionsService.SetChunkletLookRadius(_radius);
            _mapController.SetLookRadius(_radius);
            _mapController.Rebuild();
            _mapController.AllRequestedChunksLoaded += MapControllerOnAllRequestedChunksLoaded;
        }

        public override void UnExecute()
        {
            // Undoing discards the FPS samples gathered so far and detaches the load handler, so a
            // later load can't finish this command.
            _averageFps.Reset();
            _mapController.AllRequestedChunksLoaded -= MapControllerOnAllRequestedChunksLoaded;
            IsDone = false;
        }
    }
}
