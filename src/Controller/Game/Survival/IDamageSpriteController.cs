/*
 * Declares a releasable contract that is shown using the player position, the player direction and
 * the enemy position.
 */
namespace Planet.Controller.Game.Survival
{
    using Uniject.Interface;
    using UnityEngine;

    public interface IDamageSpriteController : IReleasable
    {
        void Show(Vector3 playerPos, float playerDir, Vector3 enemyPos);
    }
}
