/*
 * Runs an action after a delay in milliseconds, by default at once, on the main thread and not
 * repeating.
 */
using System;

namespace Planet.Controller
{
    public interface IDelayedStartLauncher
    {
        void PerformAction(Action action, long milliseconds = 0, bool inMainThread = true,
            bool repeat = false);

        void StopAll();
    }
}
