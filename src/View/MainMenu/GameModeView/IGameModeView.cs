/*
 * Interactable game-mode view that reports which game-mode button was clicked.
 */
using System;
using Planet.Enums.View;

namespace Planet.View.MainMenu.GameModeView
{
	public interface IGameModeView : IInteractableView
	{
		event Action<GameModeButtonType> ButtonClicked;
	}
}
