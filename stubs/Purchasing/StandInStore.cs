// Stand-in for the billing service (UnityEngine.Purchasing): no store can be reached here, so every purchase answers unpaid (OnPurchaseFailed). Only a test's own
// call may set Paid, and then ProcessPurchase is called as for a payment that went through. No key or setting passes it.
namespace UnityEngine.Purchasing
{
    public class StandInStore : IStoreController, IExtensionProvider
    {
        readonly IStoreListener listener;

        /// <summary>Tests only: the store answers as paid while this is true.</summary>
        public static bool Paid { get; set; }

        internal StandInStore(IStoreListener listener, ProductCollection products)
        {
            this.listener = listener;
            this.products = products;
        }

        public ProductCollection products { get; private set; }

        public void InitiatePurchase(Product product)
        {
            if (Paid)
                listener.ProcessPurchase(new PurchaseEventArgs { purchasedProduct = product });
            else
                listener.OnPurchaseFailed(product, PurchaseFailureReason.PaymentDeclined);
        }

        public T GetExtension<T>() where T : IStoreExtension
        {
            return default(T);
        }
    }
}
