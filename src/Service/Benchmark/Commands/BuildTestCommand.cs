/*
 * Places random blocks around the player in growing batches, one batch per second, then removes
 * them. Build runs once from Execute and afterwards as the done callback of a 1 s WaitCommand.
 * Each call clears the previous batch, places the next one and rearms the wait, until all steps
 * are used.
 */
using System.Collections.Generic;
using Planet.Controller;
using Planet.Controller.Entity;
using Planet.Service.Network;
using Planet.Service.Map;
using Planet.Tools.Map;
using UnityEngine;
using Uniject.Impl;

namespace Planet.Service.Benchmark.Commands
{
    public class BuildTestCommand : PutBlockCommand
    {
        /// <summary>
        /// Positions placed in the current step; they are removed at the start of the next Build.
        /// </summary>
        private readonly List<Vector3i> _blocks = new List<Vector3i>();
        private readonly IBlocksProcessService _blocksProcessService;
        private readonly IPlayerController _playerController;
        private const int Range = 20;
        private readonly int _steps;
        private readonly WaitCommand _waitCommand;
        private int _currentStep;

        public BuildTestCommand(IProcessEventService processEventService, IThreadController threadController, int steps,
            IBlocksProcessService blocksProcessService, IPlayerController playerController,
            IUnityEventService unityEventService)
            : base(processEventService, threadController)
        {
            _steps = steps;
            _blocksProcessService = blocksProcessService;
            _playerController = playerController;

            _waitCommand = new WaitCommand(unityEventService, 1f);
            _waitCommand.SetDoneCallback(Build);
        }

        public override void Execute()
        {
            Build();
        }

        public override void UnExecute()
        {
            // Stops the pending wait so Build is not called again after the command is undone.
            _waitCommand.UnExecute();
            base.UnExecute();
        }

        protected void Build()
        {
            foreach (var block in _blocks)
                _blocksProcessService.RemoveBlockData(block);

            _blocks.Clear();

            // With 10 steps, step k places up to k*10 blocks: 0, 10, and so on up to 90. The
            // eleventh call only removes the 90 and finishes.
            if (_currentStep < _steps)
            {
                var blocksAmount = _currentStep * 10;
                for (var i = 0; i < blocksAmount; i++)
                {
                    // UnityEngine's int Random.Range excludes the maximum. Offsets are therefore
                    // -20..19 in x and z and 0..19 upward, relative to the player's position at
                    // that step.
                    var block = _playerController.Position3I +
                                new Vector3i(Random.Range(-Range, Range), Random.Range(0, Range), Random.Range(-Range, Range));
                    // A repeated position is skipped rather than retried, so a step can place
                    // fewer blocks than its count.
                    if (_blocks.Contains(block)) continue;

                    PutBlock(block, _playerController.Id, 35, (byte)Random.Range(0, 8));
                    _blocks.Add(block);
                }

                _currentStep++;
                _waitCommand.Execute();
            }
            else
            {
                Done();
            }
        }
    }
}
