/*
 * Completes after a given number of seconds of game time, measured from Execute with Time.time and
 * checked on every Update.
 */
using Planet.Service.Commands;
using UnityEngine;
using Uniject.Impl;

namespace Planet.Service.Benchmark.Commands
{
    public class WaitCommand : Command
    {
        private readonly float _secondForWait;

        private readonly IUnityEventService _unityEventService;

        /// <summary>
        /// Set on each Execute, so running the command again restarts the wait.
        /// </summary>
        private float _startTime;

        public WaitCommand(IUnityEventService unityEventService, float secondForWait)
        {
            this._unityEventService = unityEventService;
            this._secondForWait = secondForWait;
        }

        private void UnityEventServiceOnUpdate()
        {
            // The comparison is strict, so a wait of zero completes on the first Update where
            // Time.time has moved past the start.
            if (Time.time - this._startTime > this._secondForWait)
            {
                this._unityEventService.Update -= this.UnityEventServiceOnUpdate;
                this.Done();
            }
        }

        public override void Execute()
        {
            this._startTime = Time.time;
            this._unityEventService.Update += this.UnityEventServiceOnUpdate;
        }

        public override void UnExecute()
        {
            this._unityEventService.Update -= this.UnityEventServiceOnUpdate;
            base.UnExecute();
        }
    }
}
