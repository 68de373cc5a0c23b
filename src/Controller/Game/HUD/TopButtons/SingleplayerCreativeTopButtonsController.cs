/*
 * Adds a singleplayer creative top buttons controller that inherits all of its behaviour from the
 * creative top buttons controller.
 */
using Planet.View;
using Planet.View.Factory;
using Planet.View.Game.HUD.TopButtons;
using Planet.View.Shared.DropDown.DropDownItem;

namespace Planet.Controller.Game.HUD.TopButtons
{
    class SingleplayerCreativeTopButtonsController : CreativeTopButtonsController, ISingleplayerCreativeTopButtonsController
    {
        /// <summary>
        /// The constructor accepts only the singleplayer creative view and passes it, with the
        /// drop-down item factory, straight to the base.
        /// </summary>
        public SingleplayerCreativeTopButtonsController(ISingleplayerCreativeTopButtonsView view, IPoolableFactory<IChatButtonTypeDropDownItem> dropDownItemFactory) : base(view, dropDownItemFactory)
        {
        }
    }
}
