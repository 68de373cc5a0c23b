/*
 * Extends the toolbox window contract with an ArmorChanged event that carries an IToolButton. It
 * also adds a weapon update call and a switch for the player renderer.
 */
namespace Planet.Controller.Game.Toolbox.ArmorWindow
{
    using System;
    using Planet.Controller.Game.Toolbox.CraftWindow;
    using Planet.View.Shared.ToolButton;

    public interface IArmorWindowController : IToolboxWindowController
    {
        event Action<IToolButton> ArmorChanged;

        void UpdateWeapon();

        void EnablePlayerRenderer(bool state);
    }
}
