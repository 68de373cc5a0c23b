namespace Planet.Service.Store
{
    /// <summary>
    /// Stand-in for the platform's billing, which is not rebuilt: no coins store is ready and no
    /// purchase is paid. Only a test's own call may set LastPurchaseSucceeded.
    /// </summary>
    public class StoreService : IStoreService
    {
        public bool CoinsStoreReady
        {
            get { return false; }
        }

        public bool LastPurchaseSucceeded { get; set; }
    }
}
