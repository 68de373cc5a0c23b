using System;
using Planet.Enums.View;

namespace Planet.View.Game
{
    /// <summary>
    /// The in-game menu: its back button leaves it, the other buttons are reported.
    /// </summary>
    public interface IGameMenuView : IInteractableView
    {
        event Action<GameMenuButtonType> ButtonPressed;

        /// <summary>
        /// Shows the buttons whose flags are set and hides the others.
        /// </summary>
        void Initialize(GameMenuButtonType buttons);
    }
}
