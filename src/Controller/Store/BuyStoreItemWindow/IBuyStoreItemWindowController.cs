/*
 * Defines the base store purchase window contract: a dialog window controller whose only own
 * member shows one exchange store item.
 */
using Planet.Enums.View;
using Planet.Model.Store;

namespace Planet.Controller.Store.BuyStoreItemWindow
{
    public interface IBuyStoreItemWindowController : Planet.Controller.Shared.Windows.DialogWindow.IDialogWindowController, IModalBaseViewController, IInteractableViewController, IViewController, Uniject.Interface.IReleasable
    {
        void Show(Planet.Model.Store.IExchangeStoreItem exchangeStoreItem);
    }
}
