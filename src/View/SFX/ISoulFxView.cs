/*
 * Pooled soul effect shown for an enemy view, with a way to kill its tween and a destroy event
 * carrying a long value and the concrete view.
 */
using System;
using Planet.Tools.Pool;
using Planet.View.Entity;
using Planet.View.Game.Shared;
using Uniject;

namespace Planet.View.SFX
{
	public interface ISoulFxView : IPoolable, ITestableComponent, IRuntimeInstantiatedItem
	{
		event Action<long, SoulFxView> SoulDestroy;
		void KillTween();
		void ShowEnemySoul(IEnemyView enemyView, bool isShowSoul = true);
	}
}
