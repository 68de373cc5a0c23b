/*
 * Contract for an inventory toolbox window that is filled from a list of inventory slots, can
 * reset its position, and can be released.
 */
using System.Collections.Generic;
using Planet.Model.Inventory;
using Planet.View.Game.Toolbox;
using Uniject.Interface;

namespace Planet.Game.Toolbox.InventoryWindowView
{
    public interface IInventoryWindowView : IPaletteToolboxWindowViewBase
        , IReleasable
    {
        void Initialize(IList<InventorySlot> inventorySlots);

        void ResetPosition();
    }
}
