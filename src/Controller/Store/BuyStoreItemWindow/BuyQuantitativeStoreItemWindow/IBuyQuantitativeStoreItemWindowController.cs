/*
 * Adds an amount to the store purchase window contract. Show can take an item with or without an
 * amount, and Closed reports the pressed button with an integer.
 */
using System;
using Planet.Enums.View;
using Planet.Model.Store;

namespace Planet.Controller.Store.BuyStoreItemWindow.BuyQuantitativeStoreItemWindow
{
    internal interface IBuyQuantitativeStoreItemWindowController : Planet.Controller.Store.BuyStoreItemWindow.IBuyStoreItemWindowController, Planet.Controller.Shared.Windows.DialogWindow.IDialogWindowController, IModalBaseViewController, IInteractableViewController, IViewController, Uniject.Interface.IReleasable
    {
        event System.Action<Planet.Enums.View.WindowButtonType, int> Closed;
        void Show(Planet.Model.Store.IQuantitativeExchangeStoreItem exchangeStoreItem, int amount);
        /// <summary>
        /// This overload takes no amount. The inherited Show(IExchangeStoreItem) is still available
        /// alongside it.
        /// </summary>
        void Show(Planet.Model.Store.IQuantitativeExchangeStoreItem exchangeStoreItem);
    }
}
