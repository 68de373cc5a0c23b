/*
 * Forwards each button click from a game-mode view as the Closed event, carrying the clicked
 * button type; Release drops every Closed subscriber and adds the view to the base class's list of
 * items to release.
 */
using System;
using System.Collections.Generic;
using Planet.Enums.View;
using Planet.View;
using Planet.View.MainMenu.GameModeView;
using Uniject.Interface;

namespace Planet.Controller.MainMenu.GameMode
{
	public class GameModeController : InteractableViewController, IGameModeController
	{
		private readonly IGameModeView _view;

		public GameModeController(IGameModeView view, IViewStack viewStack, Shared.AdsTools.IAdsToolsController adsToolsController) : base(viewStack, adsToolsController, view)
		{
			_view = view;
			_view.ButtonClicked += ViewOnButtonClicked;
		}

		public event Action<GameModeButtonType> Closed;
		
		public override IList<IReleasable> Release()
		{
			Closed = null;

			var toDispose = base.Release();
			toDispose.Add(_view);

			return toDispose;
		}
		
		private void ViewOnButtonClicked(GameModeButtonType buttonType)
		{
			// Copying to a local keeps the null check and the call on the same delegate, even if
			// subscribers change in between.
			var handler = Closed;
			if (handler != null)
				handler(buttonType);
		}
	}
}
