/*
 * Inventory window view with palette support that adds a craft button transform, click events
 * typed by button kind, updates and selection by slot index, and toggles for the armor and
 * status-effect buttons.
 */
using System;
using Planet.Enums.View;
using Planet.Game.Toolbox.InventoryWindowView;
using Planet.Model.Map.Item;
using UnityEngine;

namespace Planet.View.Game.Toolbox.SurvivalInventoryWindowView
{
	public interface ISurvivalInventoryWindowView : IInventoryWindowView, IPaletteToolboxWindowViewBase
	{
		event Action<SurvivalInventoryWindowButtonType> ButtonClicked;

		Transform CraftButton { get; }
		void EnableArmorButton(bool value);

		void UpdateInventorySlot(ItemStack itemStack, int slot);

		void SelectSlot(int slot);

		void EnableStatusEffectsButton(bool value);
	}
}
