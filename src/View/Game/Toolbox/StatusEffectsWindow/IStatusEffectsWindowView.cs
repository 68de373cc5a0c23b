/*
 * Status-effects window view that exposes separate containers for positive and negative items, the
 * width of each panel and the current list items, and accepts a new list of effects to show.
 */
using System.Collections.Generic;
using Planet.Model.StatusEffects;
using Planet.View.Game.Toolbox.StatusEffectsWindow.Components;

namespace Planet.View.Game.Toolbox.StatusEffectsWindow
{
	public interface IStatusEffectsWindowView : IToolboxViewBase
	{
		Uniject.ITransform PositiveItems { get; }

		Uniject.ITransform NegativeItems { get; }

		List<IStatusEffectsListItem> Items { get; }

		float NegativePanelWidth { get; }

		float PositivePanelWidth { get; }

		void UpdateStatusEffects(List<StatusEffect> list);
	}
}
