// Stand-in for the billing service (UnityEngine.Purchasing): starts the stand-in store with the builder's products.
namespace UnityEngine.Purchasing
{
    public static class UnityPurchasing
    {
        public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
        {
            StandInStore store = new StandInStore(listener, builder.products);
            listener.OnInitialized(store, store);
        }
    }
}
