/*
 * A store item that also reports which kind of fake purchase it is.
 */
namespace Planet.Model.Store
{
    using Planet.Enums.Store;

    public interface IFakePurchaseStoreItem : IStoreItem
    {
        FakePurchaseType FakePurchaseType { get; }
    }
}
