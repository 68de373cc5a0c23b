using System;
using Planet.Enums.View;

namespace Planet.Controller.Game.GameMenu
{
    /// <summary>
    /// The in-game menu; escape or its back button closes it, the other buttons are reported.
    /// </summary>
    public interface IGameMenuController : IInteractableViewController
    {
        event Action<GameMenuButtonType> ButtonPressed;
    }
}
