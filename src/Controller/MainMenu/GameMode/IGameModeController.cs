/*
 * Declares an interactable contract whose Closed event reports a GameModeButtonType.
 */
namespace Planet.Controller.MainMenu.GameMode
{
    using System;
    using Planet.Enums.View;

    public interface IGameModeController : IInteractableViewController
    {
        event Action<GameModeButtonType> Closed;
    }
}
