/*
 * Furnace window view that combines tile-entity and palette window behaviour, reports slot changes
 * with the button type involved, shows fuel and source slots, and previews a result item with a
 * description.
 */
using System;
using System.Collections.Generic;
using Planet.Enums.View;
using Planet.Model.Inventory;
using Planet.Model.Map.Item;
using Planet.View.Game.Toolbox.ChestWindow;

namespace Planet.View.Game.Toolbox.FurnaceWindow
{
	public interface IFurnaceWindowView : ITileEntityWindowView, IPaletteToolboxWindowViewBase
	{
		event Action<ItemStack, FurnaceButtonType> NotifySlotUpdated;

		void Refresh(List<InventorySlot> fuelContents, List<InventorySlot> sourceContents);
		void SetPreviewResult(ItemStack result, string description, bool preview);
	}
}
