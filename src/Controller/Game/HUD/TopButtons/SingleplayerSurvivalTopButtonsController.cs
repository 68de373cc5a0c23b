/*
 * Adds a singleplayer survival top buttons controller that inherits all of its behaviour from the
 * survival top buttons controller.
 */
using Planet.View;
using Planet.View.Factory;
using Planet.View.Game.HUD.TopButtons;
using Planet.View.Shared.DropDown.DropDownItem;

namespace Planet.Controller.Game.HUD.TopButtons
{
    class SingleplayerSurvivalTopButtonsController : SurvivalTopButtonsController, ISingleplayerSurvivalTopButtonsController
    {
        /// <summary>
        /// The constructor accepts only the singleplayer survival view and passes it, with the
        /// drop-down item factory, straight to the base.
        /// </summary>
        public SingleplayerSurvivalTopButtonsController(ISingleplayerSurvivalTopButtonsView view, IPoolableFactory<IChatButtonTypeDropDownItem> dropDownItemFactory) : base(view, dropDownItemFactory)
        {
        }
    }
}
