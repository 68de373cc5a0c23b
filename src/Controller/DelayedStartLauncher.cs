/*
 * Runs actions after a delay in Unity game time, checking every pending action on each Update of
 * the event service it subscribes to when it is built. PerformAction records the start time and
 * the delay in seconds. Once the delay has passed, Update drops a one-shot action or restarts the
 * delay of a repeating one. It then hands the action to the thread controller's main-thread queue
 * or its other queue. StopAll empties the pending list.
 */
using System;
using System.Collections.Generic;
using Uniject.Impl;
using UnityEngine;

namespace Planet.Controller
{
    /// <summary>
    /// Runs actions once their delay in game time has passed, checked once a frame; a repeated
    /// action starts its delay again.
    /// </summary>
    public class DelayedStartLauncher : IDelayedStartLauncher
    {
        private readonly IThreadController _threadController;
        private List<DelayedAction> _actions = new List<DelayedAction>();

        public DelayedStartLauncher(IThreadController threadController, IUnityEventService unityEventService)
        {
            _threadController = threadController;
            // This subscription is what drives Update; without it no queued action would ever run.
            unityEventService.Update += Update;
        }

        public void PerformAction(Action action, long milliseconds = 0, bool inMainThread = true, bool repeat = false)
        {
            // The delay is stored in seconds to match Time.time, so 1500 ms becomes 1.5. A delay
            // of 0 passes the check at the first Update that follows.
            _actions.Add(new DelayedAction
            {
                Action = action,
                Delay = milliseconds / 1000f,
                StartTime = Time.time,
                InMainThread = inMainThread,
                Repeat = repeat
            });
        }

        public void StopAll()
        {
            // Pending and repeating actions are both dropped; actions already handed to the thread
            // controller are not recalled.
            _actions.Clear();
        }

        private void Update()
        {
            var actions = _actions;
            // The loop runs over a copy because one-shot actions are removed from the list inside
            // it, and removing from a List while enumerating it would throw.
            foreach (var delayedAction in actions.ToArray())
            {
                // Elapsed time strictly below the delay keeps the action waiting; an elapsed time
                // equal to the delay or longer runs it.
                if (Time.time - delayedAction.StartTime < delayedAction.Delay)
                {
                    continue;
                }

                if (delayedAction.Repeat)
                {
                    // DelayedAction is a class, so this updates the entry still held in _actions.
                    // The restart counts from this frame, not from the due time: a 1 s repeat
                    // found at 1.02 s is next due at 2.02 s or later.
                    delayedAction.StartTime = Time.time;
                }
                else
                {
                    actions.Remove(delayedAction);
                }

                if (delayedAction.InMainThread)
                {
                    _threadController.AddTaskToMainThread(delayedAction.Action);
                }
                else
                {
                    _threadController.AddTask(delayedAction.Action);
                }
            }
        }

        private class DelayedAction
        {
            public Action Action;
            public float Delay;
            public bool InMainThread;
            public bool Repeat;
            public float StartTime;
        }
    }
}
