namespace Planet.Service.Store
{
    /// <summary>
    /// The platform's coins store: whether it can sell coins and how the last purchase ended.
    /// </summary>
    public interface IStoreService
    {
        bool CoinsStoreReady { get; }

        bool LastPurchaseSucceeded { get; }
    }
}
