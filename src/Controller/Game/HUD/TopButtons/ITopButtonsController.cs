using System;
using Planet.Enums.View;

namespace Planet.Controller.Game.HUD.TopButtons
{
    /// <summary>
    /// The buttons at the top of the HUD: the menu button and the chat button with its drop-down.
    /// </summary>
    public interface ITopButtonsController : IViewController
    {
        event Action<ChatButtonType> ChatButtonPressed;
        event Action MenuButtonPressed;

        /// <summary>
        /// The background behind the buttons, which other HUD parts anchor to.
        /// </summary>
        UIWidget MenuButtonsBackground { get; }
    }
}
