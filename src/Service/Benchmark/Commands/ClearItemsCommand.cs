/*
 * Removes every dropped item in the pool by queuing one main-thread removal event per id. It then
 * finishes after a 1 s wait that gives those tasks time to run.
 */
using System.Linq;
using Planet.Controller;
using Planet.Enums.Thread;
using Planet.Service.Network;
using Planet.Service.EntityPool;
using Uniject.Impl;

namespace Planet.Service.Benchmark.Commands
{
    public class ClearItemsCommand : Planet.Service.Commands.Command
    {
        private readonly IProcessEventService _processEventService;
        private readonly ISurvivalEntityPoolService _survivalEntityPoolService;
        private readonly IThreadController _threadController;
        private readonly WaitCommand _waitCommand;

        public ClearItemsCommand(ISurvivalEntityPoolService survivalEntityPoolService, IProcessEventService processEventService,
            IThreadController threadController, IUnityEventService unityEventService)
        {
            _survivalEntityPoolService = survivalEntityPoolService;
            _processEventService = processEventService;
            _threadController = threadController;
            _waitCommand = new WaitCommand(unityEventService, 1f);
            _waitCommand.SetDoneCallback(Done);
        }

        public override void Execute()
        {
            // Ids are copied to an array first, so the queued removals act on a fixed set even if
            // the pool changes before they run.
            var ids = _survivalEntityPoolService.DroppableItemsPool.Keys.ToArray();

            foreach (var id in ids)
            {
                long _id = id;
                // Tagged as benchmark tasks, so Stop, or the end of the run, clears any that are
                // still queued.
                _threadController.AddTask(() => { _processEventService.ProcessMapEntityRemovedEvent(_id); }, Priority.MainThread, TaskType.Benchmark);
            }

            _waitCommand.Execute();
        }

        public override void UnExecute()
        {
            // Stopping the wait keeps Done from firing after the command is undone. Queued
            // removals are left to BenchmarkService.Stop.
            _waitCommand.UnExecute();
            base.UnExecute();
        }
    }
}
