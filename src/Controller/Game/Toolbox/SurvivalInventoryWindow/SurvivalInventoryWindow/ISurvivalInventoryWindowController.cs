/*
 * Extends the inventory window contract with a button-click event typed by
 * SurvivalInventoryWindowButtonType and slot selection by index. It also adds toggles for the
 * armor and status effects buttons.
 */
namespace Planet.Controller.Game.Toolbox.SurvivalInventoryWindow.SurvivalInventoryWindow
{
    using System;
    using Planet.Controller.Game.Toolbox.InventoryWindow;
    using Planet.Enums.View;

    public interface ISurvivalInventoryWindowController : IInventoryWindowController
    {
        event Action<SurvivalInventoryWindowButtonType> ButtonClicked;

        void EnableArmorButton(bool value);

        void SelectSlot(int slot);

        void EnablStatusEffectsButton(bool value);
    }
}
