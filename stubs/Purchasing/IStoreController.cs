// Stand-in for the billing service (UnityEngine.Purchasing): the started store.
namespace UnityEngine.Purchasing
{
    public interface IStoreController
    {
        ProductCollection products { get; }

        void InitiatePurchase(Product product);
    }
}
