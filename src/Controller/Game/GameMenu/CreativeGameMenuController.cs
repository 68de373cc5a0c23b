using Planet.Controller.Shared.AdsTools;
using Planet.Enums.View;
using Planet.View;
using Planet.View.Game;

namespace Planet.Controller.Game.GameMenu
{
    /// <summary>
    /// The creative menu: nobody dies in creative play, so there is no respawn button.
    /// </summary>
    public abstract class CreativeGameMenuController : GameMenuController
    {
        protected CreativeGameMenuController(IGameMenuView view, IViewStack viewStack, IAdsToolsController adsToolsController) : base(view, viewStack, adsToolsController)
        {
        }

        protected override GameMenuButtonType Buttons
        {
            get { return base.Buttons & ~GameMenuButtonType.Respawn; }
        }
    }
}
