/*
 * Turns clicks on the two mode buttons into one ButtonClicked event carrying the chosen
 * GameModeButtonType. It also writes the buttons' localized captions each time the view is shown
 * or the language changes, because a localization service is passed to the base view.
 */
using System;
using Planet.Enums;
using Planet.Enums.View;
using Planet.Service.Localization;
using Planet.Tools.NGUIExtensions;
using Uniject;
using Uniject.Impl;

namespace Planet.View.MainMenu.GameModeView
{
	/// <summary>
	/// The game mode menu: a Survival and a Creative button.
	/// </summary>
	public class GameModeView : InteractableView, IGameModeView
	{
		[Specify("SurvivalButton")]
		private UIButtonAdv _survivalButton;

		[Specify("CreativeButton")]
		private UIButtonAdv _creativeButton;

		public GameModeView([Resource("Prefabs/View/MainMenu/GameMode", ScenePath = "UI Root/MainMenu")] TestableGameObject obj,
			ILocalizationService localizationService) : base(obj, localizationService)
		{
			_survivalButton.Clicked += () => OnButtonClicked(GameModeButtonType.Survival);
			_creativeButton.Clicked += () => OnButtonClicked(GameModeButtonType.Creative);
		}

		public event Action<GameModeButtonType> ButtonClicked;

		protected override void UpdateLocalization()
		{
			_survivalButton.Label.text = LangResources.Common.SurvivalMode;
			_creativeButton.Label.text = LangResources.Common.CreativeMode;
		}

		/// <summary>
		/// Does nothing when nobody listens; the handler is copied first so an unsubscribe between
		/// the check and the call cannot leave it null.
		/// </summary>
		private void OnButtonClicked(GameModeButtonType buttonType)
		{
			var handler = ButtonClicked;
			if (handler != null)
				handler(buttonType);
		}
	}
}
