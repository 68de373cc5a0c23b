/*
 * Pooled misc-stats item that is initialized with a type, a starting tick and an end tick, and is
 * updated with the current tick.
 */
using Planet.Enums.View;
using Planet.Tools.Pool;
using Planet.View.Game.Shared;
using Uniject;

namespace Planet.View.Shared.MiscStatsItem
{
	public interface IMiscStatsItem : IRuntimeInstantiatedItem, IPoolable
	{
		void Initialize(ITransform parent, MiscStatsType type, long initializationTick, long tillTick);
		void Update(long currentTick);
	}
}
