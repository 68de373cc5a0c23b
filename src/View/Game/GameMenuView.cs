/*
 * The game menu buttons are kept in a table keyed by their button type. That one table drives
 * which buttons are shown in Initialize and the labels set in UpdateLocalization. The Back button
 * leads to OnEscapePressed and so never raises ButtonPressed. Each other button raises
 * ButtonPressed with its own type.
 */
using System;
using System.Collections.Generic;
using Planet.Enums;
using Planet.Enums.View;
using Planet.Tools.NGUIExtensions;
using Uniject;
using Uniject.Impl;

namespace Planet.View.Game
{
    /// <summary>
    /// A column of menu buttons, each labelled from the "GameMenu" table by its button type.
    /// </summary>
    internal abstract class GameMenuView : InteractableView, IGameMenuView
    {
        /// <summary>
        /// These fields must already be filled when the constructor body runs, because the table
        /// copies their values and the click handlers are attached to them there.
        /// </summary>
        [Specify("Buttons/BackButton")]
        private UIButtonAdv _backButton;

        [Specify("Buttons/MapButton")]
        private UIButtonAdv _mapButton;

        [Specify("Buttons/OptionsButton")]
        private UIButtonAdv _optionsButton;

        [Specify("Buttons/QuitButton")]
        private UIButtonAdv _quitButton;

        [Specify("Buttons/RespawnButton")]
        private UIButtonAdv _respawnButton;

        private readonly Dictionary<GameMenuButtonType, UIButtonAdv> _buttons;

        protected GameMenuView(TestableGameObject obj) : base(obj)
        {
            _buttons = new Dictionary<GameMenuButtonType, UIButtonAdv>
            {
                {GameMenuButtonType.Back, _backButton},
                {GameMenuButtonType.Map, _mapButton},
                {GameMenuButtonType.Options, _optionsButton},
                {GameMenuButtonType.Quit, _quitButton},
                {GameMenuButtonType.Respawn, _respawnButton}
            };
            // Back is routed to the inherited escape handling rather than to ButtonPressed.
            _backButton.Clicked += OnEscapePressed;
            _mapButton.Clicked += () => OnButtonPressed(GameMenuButtonType.Map);
            _optionsButton.Clicked += () => OnButtonPressed(GameMenuButtonType.Options);
            _quitButton.Clicked += () => OnButtonPressed(GameMenuButtonType.Quit);
            _respawnButton.Clicked += () => OnButtonPressed(GameMenuButtonType.Respawn);
        }

        public event Action<GameMenuButtonType> ButtonPressed;

        /// <summary>
        /// Uses the type as flags: Initialize(Map | Quit) shows Map and Quit and hides Back,
        /// Options and Respawn.
        /// </summary>
        public void Initialize(GameMenuButtonType buttons)
        {
            foreach (var button in _buttons)
            {
                button.Value.gameObject.SetActive(buttons.HasFlag(button.Key));
            }
        }

        protected override void UpdateLocalization()
        {
            foreach (var button in _buttons)
            {
                // The key is the enum name, such as "Respawn", looked up in the "GameMenu" table.
                button.Value.Label.text = LangResources.Get(button.Key.ToString(), "GameMenu");
            }
            base.UpdateLocalization();
        }

        private void OnButtonPressed(GameMenuButtonType buttonType)
        {
            // The handler is read into a local first, so a subscriber removed between the check
            // and the call cannot cause a null call.
            var handler = ButtonPressed;
            if (handler != null) handler(buttonType);
        }
    }
}
