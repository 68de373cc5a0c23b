/*
 * Extends the toolbox window contract with click and long-press events for an IToolButton and a
 * call that resets the window position.
 */
namespace Planet.Controller.Game.Toolbox.InventoryWindow
{
    using System;
    using Planet.Controller.Game.Toolbox.CraftWindow;
    using Planet.View.Shared.ToolButton;

    public interface IInventoryWindowController : IToolboxWindowController
    {
        event Action<IToolButton> ToolButtonClicked;

        event Action<IToolButton> ToolButtonLongPressed;

        void ResetPosition();
    }
}
