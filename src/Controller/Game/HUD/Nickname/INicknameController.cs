/*
 * Declares a releasable contract that takes a list of IEnemyView targets through UpdateTargets.
 */
namespace Planet.Controller.Game.HUD.Nickname
{
    using System.Collections.Generic;
    using Planet.View.Entity;
    using Uniject.Interface;

    public interface INicknameController : IReleasable
    {
        void UpdateTargets(List<IEnemyView> targets);
    }
}
