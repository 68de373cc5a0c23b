/*
 * Base for benchmark commands that place blocks. PutBlock queues a task on the thread controller;
 * when that task runs, it builds a BlockInfo for the target position and hands it to the event
 * service as a put-block event from the given player. Subclasses supply Execute and choose which
 * positions to place.
 */
using Planet.Controller;
using Planet.Enums.Thread;
using Planet.Model.Map;
using Planet.Model.Map.Block;
using Planet.Service.Commands;
using Planet.Service.Network;
using Planet.Tools.Map;

namespace Planet.Service.Benchmark.Commands
{
    public abstract class PutBlockCommand : Command
    {
        #region Constructors and Destructors

        protected PutBlockCommand(IProcessEventService processEventService, IThreadController threadController)
        {
            this.ProcessEventService = processEventService;
            this.ThreadController = threadController;
        }

        #endregion

        #region Methods

        protected virtual void PutBlock(Vector3i position, long playerId, byte blockId, byte metadata = 0)
        {
            // The work is deferred. The closure captures the position, ids and player id and uses
            // them only when the task runs, as a Benchmark task at Normal priority.
            this.ThreadController.AddTask(() =>
            {
                var localPosition = Chunk.ToLocalPosition(position);
                var chunkletPosition = Chunklet.ToChunkletPosition(position);
                var block = new BlockInfo
                {
                    blockType = blockId,
                    BlockData = metadata,
                    chunkX = (short) chunkletPosition.X,
                    chunkZ = (short) chunkletPosition.Z,
                    x = (short) localPosition.X,
                    z = (short) localPosition.Z,
                    y = (short) localPosition.Y
                };
                this.ProcessEventService.ProcessPutBlockEvent(block, playerId);
            }, Priority.Normal, TaskType.Benchmark, false);
        }

        #endregion

        protected readonly IProcessEventService ProcessEventService;
        protected readonly IThreadController ThreadController;
    }
}
