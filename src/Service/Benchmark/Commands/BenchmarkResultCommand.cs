/*
 * Closes one radius pack. It stops FPS recording, shows the average FPS for the radius in the
 * shared message window, and finishes only when that window is closed.
 */
using Planet.Service.ModalWindowsService;

namespace Planet.Service.Benchmark.Commands
{
    public class BenchmarkResultCommand : Planet.Service.Commands.Command
    {
        private readonly IAverageFPS _averageFps;
        private readonly int _range;
        private readonly IWindowsService _windowsService;

        public BenchmarkResultCommand(IWindowsService windowsService, int range, IAverageFPS averageFps)
        {
            _windowsService = windowsService;
            _range = range;
            _averageFps = averageFps;
        }

        public override void Execute()
        {
            // Recording was started by ChangeLookRadiusCommand at the start of this pack, so the
            // average spans the whole pack.
            _averageFps.StopRecord();
            _windowsService.MessageWindowController.Closed += MessageWindowControllerOnClosed;
            _windowsService.MessageWindowController.ShowBenchmarkMessage(_range, _averageFps.GetAverageFPS());
        }

        /// <summary>
        /// The window is shared, so the handler is removed on its first close; a later result's
        /// close must not finish this command again.
        /// </summary>
        private void MessageWindowControllerOnClosed()
        {
            _windowsService.MessageWindowController.Closed -= MessageWindowControllerOnClosed;
            Done();
        }

        public override void UnExecute()
        {
            // The handler is removed before hiding. If hiding raises Closed, this command is then
            // not completed while it is being undone.
            _windowsService.MessageWindowController.Closed -= MessageWindowControllerOnClosed;
            _windowsService.MessageWindowController.Hide();
        }
    }
}
