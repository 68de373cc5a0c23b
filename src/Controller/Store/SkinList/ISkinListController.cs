/*
 * Defines the skin list controller: three Show overloads open it, and Closed reports a flag
 * together with a store item.
 */
using Planet.Model.Store;

namespace Planet.Controller.Store.SkinList
{
    public interface ISkinListController : IInteractableViewController, IViewController, Uniject.Interface.IReleasable
    {
        event System.Action<bool, Planet.Model.Store.IExchangeStoreItem> Closed;
        void Show(Planet.Model.Store.IExchangeStoreItem skinPack, bool showMoreCoinsButton);
        /// <summary>
        /// A call to Show() with no arguments resolves to this overload, with showMoreCoinsButton
        /// set to true.
        /// </summary>
        void Show(bool showMoreCoinsButton = true);
        void Show(Planet.Model.Store.IExchangeStoreItem exchangeStoreItem);
    }
}
