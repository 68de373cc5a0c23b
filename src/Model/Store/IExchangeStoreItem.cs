/*
 * Declares the IExchangeStoreItem interface, which has no members for implementers to provide.
 */
namespace Planet.Model.Store
{
    public interface IExchangeStoreItem
    {
    }
}
