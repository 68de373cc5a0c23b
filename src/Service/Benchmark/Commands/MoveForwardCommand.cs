/*
 * Drives the player forward for a set number of block changes as a benchmark step. Execute hooks
 * two events: every Unity Update pushes a forward move input, and each TransformChanged that
 * reports a block change counts down _blocks. When the count runs out, both handlers are removed,
 * the player is stopped and the command marks itself done. UnExecute removes the handlers and
 * clears IsDone.
 */
using UnityEngine;
using Planet.Controller.Entity;
using Planet.Service.Commands;
using Planet.View.Entity;
using protocol;
using Uniject.Impl;

namespace Planet.Service.Benchmark.Commands
{
    public class MoveForwardCommand : Command
    {
        #region Public Methods and Operators

        public MoveForwardCommand(IUnityEventService unityEventService, IPlayerController playerController, int blocks)
        {
            this._playerController = playerController;
            this._unityEventService = unityEventService;
            this._blocks = blocks;
        }

        #endregion


        #region Private Methods and Operators

        private void PlayerControllerOnTransformChanged(Vector3 at, float yaw,float pitch, long movedAtTime, bool changedBlock, bool? isLanding,pMovementType? movementType)
        {
            if (changedBlock)
            {
                // Post-decrement compares the old value, so with _blocks = 3 the step ends on the
                // fourth block change (3, 2, 1 pass, 0 ends it).
                if (this._blocks-- <= 0)
                {
                    // Both handlers are removed before Stop and Done, so no further moves are
                    // pushed and no more block changes are counted.
                    this._unityEventService.Update -= UnityEventServiceOnUpdate;
                    this._playerController.TransformChanged -= PlayerControllerOnTransformChanged;
                    this._playerController.Stop();
                    this.Done();
                }
            }
        }

        private void UnityEventServiceOnUpdate()
        {
            // Skips the move once the command is done, so no input is pushed after completion.
            if (!IsDone)
            {
                this._playerController.Move(new Vector2(0, 1));
            }
        }

        public override void Execute()
        {
            this._unityEventService.Update += UnityEventServiceOnUpdate;
            this._playerController.TransformChanged += PlayerControllerOnTransformChanged;
        }

        public override void UnExecute()
        {
            this._unityEventService.Update -= UnityEventServiceOnUpdate;
            this._playerController.TransformChanged -= PlayerControllerOnTransformChanged;
            this.IsDone = false;
        }

        #endregion

        private readonly IPlayerController _playerController;

        private readonly IUnityEventService _unityEventService;

        /// <summary>
        /// Counts down from the constructor value on each block change and is changed in place.
        /// </summary>
        private int _blocks;
    }
}
