/*
 * Pooled base for status-effect items: Initialize binds it to a parent and an effect model, Update
 * takes a newer effect, and Model and Height expose its state.
 */
using Planet.Model.StatusEffects;
using Planet.Tools.Pool;
using Planet.View.Game.Shared;
using Uniject;

namespace Planet.View.Shared.StatusEffectItem
{
	public interface IStatusEffectItemBase : IRuntimeInstantiatedItem, IPoolable
	{
		void Initialize(ITransform parent, StatusEffect model);
		void Update(StatusEffect statusEffect);

		float Height { get; }

		StatusEffect Model { get; }
	}
}
