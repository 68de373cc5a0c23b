/*
 * Gives the singleplayer survival game menu its own controller type, built on the general game
 * menu controller rather than the creative one.
 */
using Planet.Controller.Shared.AdsTools;
using Planet.View;
using Planet.View.Game;
using Planet.View.Game.GameMenu;

namespace Planet.Controller.Game.GameMenu
{
    public class SingleplayerSurvivalGameMenuController : GameMenuController, ISingleplayerSurvivalGameMenuController
    {
        /// <summary>
        /// The constructor passes the view, view stack and ads controller unchanged to the base.
        /// </summary>
        public SingleplayerSurvivalGameMenuController(ISingleplayerSurvivalGameMenuView view, IViewStack viewStack, IAdsToolsController adsToolsController) : base(view, viewStack, adsToolsController)
        {
        }
    }
}
