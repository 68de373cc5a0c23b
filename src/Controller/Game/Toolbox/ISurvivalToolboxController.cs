/*
 * Declares the survival toolbox contract. It combines calls for its tile entity, craft, armor,
 * workbench and status effect views with events for armor changes, inventory long presses, tile
 * entity slot clicks and window closing. It also exposes the hotbar width as an int.
 */
namespace Planet.Controller.Game.Toolbox
{
    using System;
    using System.Collections.Generic;
    using Planet.Model.Entity.TileEntity;
    using Planet.Model.Map.Item;
    using Planet.Model.StatusEffects;
    using Planet.View.Shared.ToolButton;
    using Uniject.Interface;

    public interface ISurvivalToolboxController : IToolboxController, IReleasable
    {
        event Action<IToolButton> ArmorChanged;

        event Action<IToolButton> InventoryToolButtonLongPressed;

        /// <summary>
        /// Has the same signature as ITileEntityWindowController.TileEntitySlotClicked, so one
        /// handler can subscribe to both.
        /// </summary>
        event Action<ITileEntity, ItemStack, int, bool, int> TileEntitySlotClicked;

        event Action ToolboxWindowClosed;

        int HotbarWidth { get; }

        void ShowTileEntityWindow(ITileEntity tileEntity);

        /// <summary>
        /// enableCraftButton defaults to false, the same default as
        /// ICraftWindowController.UpdateView.
        /// </summary>
        void UpdateCraftWindow(bool enableCraftButton = false);

        void UpdateWeaponInArmorWindow();

        void EnablePlayerRendererInArmorWindow(bool state);

        void UpdateTileEntityView(ITileEntity tileEntity);

        void CloseInventory();

        void ShowWorkbenchWindow();

        void UpdateStatusEffects(List<StatusEffect> list);
    }
}
