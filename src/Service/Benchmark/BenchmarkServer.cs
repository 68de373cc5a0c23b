/*
 * Stands in for a server during the benchmark. It fills a fixed square of chunks from a small
 * pattern of existing chunk data, places the player at a fixed spawn on join, and answers chunk
 * subscriptions from that local data. LoadChunkData builds ChunksData once. OnSubscribeChunks
 * later reads it from queued tasks and falls back to DefaultChunk for any position not present.
 * Movement is ignored and respawn only logs an error, so the player state stays as OnJoinMap
 * reports it.
 */
using Planet.Controller;
using Planet.Controller.Entity;
using Planet.Controller.Map;
using Planet.Controller.Shared.Spinner;
using Planet.Enums.Thread;
using Planet.Model.Entity;
using Planet.Model.Entity.TileEntity;
using Planet.Model.Inventory;
using Planet.Model.Map;
using Planet.Model.Map.Item;
using Planet.Model.Options;
using Planet.Service.Network;
using Planet.Service.EntityPool;
using Planet.Service.Options;
using Planet.Service.Tutorial;
using Planet.Tools;
using Planet.Tools.Map;
using protocol;

namespace Planet.Service.Benchmark
{
    public class BenchmarkServer : LocalServer
    {
        public BenchmarkServer(IProcessActionService tutorialProcessActionService,
            IProcessEventService processEventService, IOptionsService optionsService,
            IMap map, IEntityPoolService entityPoolService, IInventorySurvival inventorySurvival, IPlayerController playerController, IItemStackFactory itemStackFactory, ICraftRecipesService craftRecipesService,
            ITileEntityFactory tileEntityFactory, IThreadController threadController, ITimeController timeController, IDelayedStartLauncher delayedStartLauncher,
            IFurnaceRecipesService furnaceRecipesService, ISpinnerController spinnerController, IMapController mapController, ITutorialService tutorialService, IAccount account)
            : base(tutorialProcessActionService, processEventService, optionsService, map, entityPoolService, inventorySurvival, playerController,
                itemStackFactory, craftRecipesService, tileEntityFactory, threadController, timeController, delayedStartLauncher, furnaceRecipesService, spinnerController, mapController, tutorialService, account)
        {
        }

        /// <summary>
        /// Fills every position from (-10,-10) to (10,10) that the base load left empty, 441
        /// positions in all. It tiles them from the 7 by 7 block of chunks at offsets -3..3.
        /// </summary>
        protected override void LoadChunkData()
        {
            base.LoadChunkData();

            var chunkPosition = new Vector2i(-10, -10);
            var tdlX = 0;
            for (var i = chunkPosition.X; i <= 10; i++)
            {
                // The source x counter cycles 0..6 and is shifted by -3 below. For example, i=-10
                // takes x=-3, i=-4 takes x=3, and i=-3 wraps back to x=-3. Both counters advance
                // even for positions that already exist, which keeps the pattern aligned to the
                // grid.
                tdlX = tdlX >= 7 ? 0 : tdlX;
                var tdlZ = 0;
                for (var j = chunkPosition.Z; j <= 10; j++)
                {
                    tdlZ = tdlZ >= 7 ? 0 : tdlZ;
                    if (!ChunksData.ContainsKey(new Vector2i(i, j)))
                    {
                        var tdlPos = new Vector2i(tdlX - 3, tdlZ - 3);
                        // Checked at each step, so a source position filled earlier by this same
                        // loop is copied as well. Otherwise DefaultChunk is used.
                        byte[] sourceChunk = ChunksData.ContainsKey(tdlPos) ? ChunksData[tdlPos] : DefaultChunk;
                        // Each position gets its own array, so a change to one chunk's bytes
                        // doesn't show up in other chunks tiled from the same source.
                        var copy = new byte[sourceChunk.Length];
                        for (var y = 0; y < sourceChunk.Length; y++)
                        {
                            copy[y] = sourceChunk[y];
                        }

                        ChunksData.Add(new Vector2i(i, j), copy);
                    }

                    tdlZ++;
                }
                tdlX++;
            }
            
        }

        protected override void OnJoinMap(ProtoAction protoAction)
        {
            // The previous look radius is kept in InitialLoadRadius before both the options and
            // the map controller are forced to radius 1 for the join.
            InitialLoadRadius = OptionsService.Options.ChunkletLookRadius;
            OptionsService.SetChunkletLookRadius(1);
            MapController.SetLookRadius(1);
            // Fixed spawn at chunk (0,0) and y 51, with health 20, food 20 and an empty inventory.
            var pMapPosition = new pMapPosition { chunk_position = new pChunkPosition { x = 0, z = 0 }, x = 0, y = 51, z = 0 };
            ProcessEventService.ProcessJoinMapSucceeded(new pPlayerInfo
            {
                hand_slot = 0,
                health = 20,
                food_points = 20,
                inventory = new pInventory(),
                position = pMapPosition,
            }, 0);

            // Chunks are requested only after the join event has been processed.
            LoadChunks(false);
        }

        protected override void OnPlayerMove(ProtoAction protoAction)
        {
            //will do nothing here
        }


        protected override void OnSubscribeChunks(ProtoAction protoAction)
        {
            var pSubscribeChunksAction = protoAction.Msg.subscribe_chunks_action;
            var chunkPositions = pSubscribeChunksAction.chunk_positions;
            for (var i = 0; i < chunkPositions.Count; i++)
            {
                var chunkPos = new Vector2i(chunkPositions[i].x, chunkPositions[i].z);

                // Each position is handled in its own high-priority task. chunkPos is declared
                // inside the loop, so every task keeps its own position. The ChunksData lookup
                // happens when the task runs, not when it is queued.
                ThreadController.AddTask(() =>
                {
                    var chunkData = ChunksData.ContainsKey(chunkPos) ? ChunksData[chunkPos] : DefaultChunk;

                    var pChunkDataEvent = new pChunkDataEvent
                    {
                        changes_ttl = 0,
                        chunk_position = new pChunkPosition { x = chunkPos.X, z = chunkPos.Z },
                        is_spawn = true,
                        packed_tdls = chunkData,
                        is_rentable = false
                    };

                    ProcessEventService.ProcessChunkDataEvent(chunkPos, pChunkDataEvent);
                }, Priority.High, TaskType.Default);
            }
        }

        protected override void OnRespawn(ProtoAction protoAction)
        {
            // Respawn is not supported here: the request only logs an error and nothing is sent
            // back.
            SLogger.LogError(SLogger.LogComponents.Errors, "Benchmark don't have Respawn");
        }
    }
}
