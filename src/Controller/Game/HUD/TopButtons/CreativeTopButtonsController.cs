/*
 * Binds the creative top-buttons view to the shared TopButtonsController, passing the view and
 * pooled chat drop-down item factory to the base unchanged.
 */
using Planet.Service.Audio;
using Planet.View.Factory;
using Planet.View.Game.HUD.TopButtons;
using Planet.View.Shared.DropDown.DropDownItem;

namespace Planet.Controller.Game.HUD.TopButtons
{
    internal class CreativeTopButtonsController : TopButtonsController, ICreativeTopButtonsController
    {
        public CreativeTopButtonsController(ICreativeTopButtonsView view, IPoolableFactory<IChatButtonTypeDropDownItem> dropDownItemFactory)
            : base(view, dropDownItemFactory) { }
    }
}
