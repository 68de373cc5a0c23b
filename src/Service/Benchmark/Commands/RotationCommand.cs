/*
 * Turns the player's yaw by a fixed number of degrees at a bounded speed. Execute fixes the target
 * rotation and subscribes to Update. Each frame then steps the look rotation toward the target,
 * and once it is within 0.1 degrees the handler unsubscribes and completes.
 */
using Planet.Controller.Entity;
using Planet.Model.Entity;
using Planet.Service.Commands;
using UnityEngine;
using Uniject.Impl;

namespace Planet.Service.Benchmark.Commands
{
    public class RotationCommand : Command
    {
        public RotationCommand(IPlayer player, IUnityEventService unityEventService, IPlayerController playerController, int angels)
        {
            this._player = player;
            this._playerController = playerController;
            this._unityEventService = unityEventService;
            this._angels = angels;
        }

        private void UnityEventServiceOnUpdate()
        {
            // RotateTowards moves at most 180 degrees per second. For example, _angels = 90 at 60
            // fps turns about 3 degrees a frame and finishes in roughly 30 frames.
            this._playerController.Look(Quaternion.RotateTowards(this._player.Rotation, this._finishRotation, 180*Time.deltaTime));

            if (Quaternion.Angle(this._finishRotation,this._player.Rotation) <= 0.1f)
            {
                this._unityEventService.Update -= this.UnityEventServiceOnUpdate;
                this.Done();
            }
        }

        #region Public Methods and Operators

        public override void Execute()
        {
            // The target keeps only yaw, with pitch and roll set to zero, so the player ends up
            // level whatever its current pitch.
            this._finishRotation = Quaternion.Euler(0, this._player.Rotation.eulerAngles.y + this._angels, 0);
            this._unityEventService.Update += this.UnityEventServiceOnUpdate;
        }

        public override void UnExecute()
        {
            this._unityEventService.Update -= this.UnityEventServiceOnUpdate;
            this.IsDone = false;
        }

        #endregion

        
        private readonly IPlayer _player;
        private readonly IPlayerController _playerController;
        private readonly IUnityEventService _unityEventService;
        private readonly int _angels;
        private Quaternion _finishRotation;
    }
}
