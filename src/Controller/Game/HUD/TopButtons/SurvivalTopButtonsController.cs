/*
 * Binds the survival top-buttons view to the shared TopButtonsController; its constructor forwards
 * both arguments to the base and adds no members.
 */
using Planet.View.Factory;
using Planet.View.Game.HUD.TopButtons;
using Planet.View.Shared.DropDown.DropDownItem;

namespace Planet.Controller.Game.HUD.TopButtons
{
    internal class SurvivalTopButtonsController : TopButtonsController, ISurvivalTopButtonsController
    {
        public SurvivalTopButtonsController(ISurvivalTopButtonsView view,IPoolableFactory<IChatButtonTypeDropDownItem> dropDownItemFactory)
            : base(view, dropDownItemFactory) { }
    }
}
