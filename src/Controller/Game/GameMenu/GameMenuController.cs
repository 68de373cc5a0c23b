/*
 * Wraps a game menu view. On every show it hands the view the button set of its game mode, and it
 * re-raises the view's button presses as its own ButtonPressed event. Subclasses narrow the set by
 * overriding Buttons, as the creative menu does by masking out Respawn. Release unhooks the view,
 * drops outside listeners and passes the view on with the base releasables.
 */
using System;
using System.Collections.Generic;
using Planet.Controller.Shared.AdsTools;
using Planet.Enums.View;
using Planet.View;
using Planet.View.Game;
using Uniject.Interface;

namespace Planet.Controller.Game.GameMenu
{
    /// <summary>
    /// Shows the menu with the buttons of its game mode and reports the pressed ones.
    /// </summary>
    public abstract class GameMenuController : InteractableViewController, IGameMenuController
    {
        private IGameMenuView _view;

        protected GameMenuController(IGameMenuView view, IViewStack viewStack, IAdsToolsController adsToolsController) : base(viewStack, adsToolsController, view)
        {
            _view = view;
            // This subscription is undone in Release. Otherwise the view would keep calling into a
            // released controller.
            _view.ButtonPressed += OnButtonPressed;
        }

        public event Action<GameMenuButtonType> ButtonPressed;

        /// <summary>
        /// The buttons shown; a survival player can respawn from the menu.
        /// </summary>
        protected virtual GameMenuButtonType Buttons
        {
            // The five flags are combined with |, so an override can remove one with & ~flag and
            // keep the rest.
            get { return GameMenuButtonType.Back | GameMenuButtonType.Map | GameMenuButtonType.Options | GameMenuButtonType.Quit | GameMenuButtonType.Respawn; }
        }

        public override void ShowView(bool nonStackable)
        {
            // Buttons is read on every show and applied before the base shows the view, so the
            // view has its button set when it appears.
            _view.Initialize(Buttons);
            base.ShowView(nonStackable);
        }

        public override IList<IReleasable> Release()
        {
            _view.ButtonPressed -= OnButtonPressed;
            // Clearing the event drops every outside listener at once, so no subscriber is left
            // referenced by this controller.
            ButtonPressed = null;
            IList<IReleasable> releasables = base.Release();
            releasables.Add(_view);
            // Release must be the last call, because ShowView and the button handler both use
            // _view.
            _view = null;
            return releasables;
        }

        private void OnButtonPressed(GameMenuButtonType buttonType)
        {
            var handler = ButtonPressed;
            if (handler != null) handler(buttonType);
        }
    }
}
