/*
 * Extends the toolbox window contract for a window opened on an ITileEntity. Slot clicks are
 * raised with the tile entity, an ItemStack, an int, a bool and a second int.
 */
namespace Planet.Controller.Game.Toolbox.ChestWindow
{
    using System;
    using Planet.Controller.Game.Toolbox.CraftWindow;
    using Planet.Model.Entity.TileEntity;
    using Planet.Model.Map.Item;

    public interface ITileEntityWindowController : IToolboxWindowController
    {
        event Action<ITileEntity, ItemStack, int, bool, int> TileEntitySlotClicked;

        void Show(ITileEntity tileEntity);

        void UpdateView();
    }
}
