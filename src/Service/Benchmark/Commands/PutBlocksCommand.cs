/*
 * Places every position in a list with one block id and metadata, attributed to the current
 * player's id.
 */
using System.Collections.Generic;
using Planet.Controller;
using Planet.Controller.Entity;
using Planet.Service.Network;
using Planet.Tools.Map;

namespace Planet.Service.Benchmark.Commands
{
    public class PutBlocksCommand : PutBlockCommand
    {
        public PutBlocksCommand(IProcessEventService processEventService, List<Vector3i> blocks, byte id, byte metadata,
            IPlayerController playerController,IThreadController threadController)
            : base(processEventService, threadController)
        {
            this._blocks = blocks;
            this._id = id;
            this._metadata = metadata;
            this._playerController = playerController;
        }

        #region Public Methods and Operators

        public override void Execute()
        {
                // Each position becomes its own queued task. An empty list queues nothing, and the
                // command still completes.
                foreach (var vector3i in this._blocks)
                {
                    this.PutBlock(vector3i, this._playerController.Id, this._id,this._metadata);
                }
            // Done is reached as soon as the tasks are queued, so completion doesn't wait for any
            // block to be placed.
            this.Done();
            
        } 
        #endregion

        #region Private fields
        private readonly List<Vector3i> _blocks;
        private readonly byte _id;
        private readonly byte _metadata;
        private readonly IPlayerController _playerController;
        #endregion
    }
}
