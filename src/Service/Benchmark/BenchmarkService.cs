/*
 * Runs the benchmark as a queue of commands in a linked list, executed one at a time. Start fills
 * the list with an opening 5 s wait, one pack of nine commands for each look radius from 2 through
 * 6, and a closing 2 s wait, 47 commands in all, then runs the first. Every finished command calls
 * CommandFinish, which drops the head and starts the next, so the head is always the running
 * command. Stop undoes that head and empties the list. After the last command, BenchmarkFinish is
 * raised once and pending benchmark tasks are cleared.
 */
using System;
using System.Collections.Generic;
using Planet.Controller;
using Planet.Controller.Entity;
using Planet.Controller.Map;
using Planet.Enums.Thread;
using Planet.Service.Commands;
using Planet.Service.Benchmark.Commands;
using Planet.Service.Network;
using Planet.Service.EntityPool;
using Planet.Service.ModalWindowsService;
using Planet.Service.Map;
using Planet.Service.Options;
using Planet.Model.Entity;
using Uniject.Impl;
using Uniject.Interface;

namespace Planet.Service.Benchmark
{
    public class BenchmarkService : IBenchmarkService, IReleasable
    {
        /// <summary>
        /// The head is the command currently running; it stays in the list until it finishes.
        /// </summary>
        protected LinkedList<Command> Commands = new LinkedList<Command>();
        private readonly IAverageFPS _averageFps;
        private readonly IBlocksProcessService _blocksProcessService;
        private readonly IMapController _mapController;
        private readonly IOptionsService _optionsService;
        private readonly IPlayer _player;
        private readonly IPlayerController _playerController;
        private readonly IProcessEventService _processEventService;
        private readonly ISurvivalEntityPoolService _survivalEntityPoolService;
        private readonly IThreadController _threadController;
        private readonly IUnityEventService _unityEventService;
        private readonly IWindowsService _windowsService;

        public BenchmarkService(IMapController mapController, IOptionsService optionsService, IUnityEventService unityEventService, IPlayerController playerController, IPlayer player,
            IBlocksProcessService blocksProcessService, IProcessEventService processEventService, IEntityPoolService entityPoolService, IThreadController threadController, IWindowsService windowsService, IAverageFPS averageFps)
        {
            _player = player;
            _blocksProcessService = blocksProcessService;
            _processEventService = processEventService;
            _threadController = threadController;
            _windowsService = windowsService;
            _averageFps = averageFps;
            // Throws InvalidCastException if the pool passed in is not a survival pool;
            // ClearItemsCommand needs its DroppableItemsPool.
            _survivalEntityPoolService = (ISurvivalEntityPoolService) entityPoolService;
            _playerController = playerController;
            _unityEventService = unityEventService;
            _mapController = mapController;
            _optionsService = optionsService;
        }

        public event Action BenchmarkFinish;

        public void Start()
        {
            _playerController.RestoreCameraPosition();

            var wait = new WaitCommand(_unityEventService, 5f);
            // Only the first command gets its callback here. The others are wired in CommandFinish
            // as each one reaches the head.
            wait.SetDoneCallback(CommandFinish);
            Commands.AddFirst(wait);

            for (var i = 2; i <= 6; i++)
                AddCommandsPackForRange(i);
            
            wait = new WaitCommand(_unityEventService, 2f);
            wait.SetDoneCallback(CommandFinish);
            Commands.AddLast(wait);

            Commands.First.Value.Execute();
        }

        public void Stop()
        {
            // The head is the running command, so only it needs undoing; the queued ones never
            // started.
            if (Commands.Count > 0)
            {
                Commands.First.Value.UnExecute();
                Commands.Clear();
            }

            _averageFps.Reset();
            // Drops benchmark tasks that have not run yet, such as item removals queued by
            // ClearItemsCommand.
            _threadController.Clear(TaskType.Benchmark);
        }

        public IList<IReleasable> Release()
        {
            Stop();
            // Nothing further is handed back for release.
            return null;
        }

        /// <summary>
        /// Order matters here. The radius change restarts FPS recording and the result command
        /// stops it, so the average covers loading, moving, building, turning and clearing at this
        /// radius. Between those, the player moves 16, turns 180, moves 16 and turns 180 again.
        /// </summary>
        protected void AddCommandsPackForRange(int range = 2)
        {
            Commands.AddLast(new ChangeLookRadiusCommand(range, _mapController, _optionsService, _averageFps));
            Commands.AddLast(new MoveForwardCommand(_unityEventService, _playerController, 16));
            Commands.AddLast(new BuildTestCommand(_processEventService, _threadController, 10, _blocksProcessService, _playerController, _unityEventService));
            Commands.AddLast(new RotationCommand(_player, _unityEventService, _playerController, 180));
            Commands.AddLast(new MoveForwardCommand(_unityEventService, _playerController, 16));
            Commands.AddLast(new RotationCommand(_player, _unityEventService, _playerController, 180));
            Commands.AddLast(new ClearItemsCommand(_survivalEntityPoolService, _processEventService, _threadController, _unityEventService));
            Commands.AddLast(new WaitCommand(_unityEventService, 1f));
            Commands.AddLast(new BenchmarkResultCommand(_windowsService, range, _averageFps));
        }


        protected void CommandFinish()
        {
            // Example: with the list [A, B], A finishing removes A, wires B and runs it. B
            // finishing then finds no Next and ends the run, leaving B in the list.
            var next = Commands.First.Next;
            if (next != null)
            {
                Commands.RemoveFirst();
                next.Value.SetDoneCallback(CommandFinish);
                next.Value.Execute();
            }
            else
            {
                if (BenchmarkFinish != null)
                {
                    _threadController.Clear(TaskType.Benchmark);
                    BenchmarkFinish();
                    // Cleared after raising so subscribers are called only once; a later
                    // CommandFinish finds it null and does nothing.
                    BenchmarkFinish = null;
                }
            }
        }
    }
}
