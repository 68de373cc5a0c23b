/*
 * Runs the tutorial top buttons as a subclass of the survival controller, so construction passes
 * through the survival constructor before reaching TopButtonsController.
 */
using Planet.View.Factory;
using Planet.View.Game.HUD.TopButtons;
using Planet.View.Shared.DropDown.DropDownItem;

namespace Planet.Controller.Game.HUD.TopButtons {
    internal class TutorialTopButtonsController : SurvivalTopButtonsController, ITutorialTopButtonsController {
        public TutorialTopButtonsController(ITutorialTopButtonsView view, IPoolableFactory<IChatButtonTypeDropDownItem> dropDownItemFactory)
            : base(view, dropDownItemFactory) { }
    }
}
