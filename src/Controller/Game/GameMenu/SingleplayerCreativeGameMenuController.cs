/*
 * Gives the singleplayer creative game menu its own controller type, adding nothing beyond the
 * creative game menu controller it inherits.
 */
using Planet.Controller.Shared.AdsTools;
using Planet.View;
using Planet.View.Game;
using Planet.View.Game.GameMenu;

namespace Planet.Controller.Game.GameMenu
{
    public class SingleplayerCreativeGameMenuController : CreativeGameMenuController, ISingleplayerCreativeGameMenuController
    {
        /// <summary>
        /// The constructor only narrows the view type and forwards all three dependencies unchanged
        /// to the base.
        /// </summary>
        public SingleplayerCreativeGameMenuController(ISingleplayerCreativeGameMenuView view, IViewStack viewStack, IAdsToolsController adsToolsController) : base(view, viewStack, adsToolsController)
        {
        }
    }
}
