// Stand-in for the billing service (UnityEngine.Purchasing): the product a paid purchase bought.
namespace UnityEngine.Purchasing
{
    public class PurchaseEventArgs
    {
        public Product purchasedProduct;
    }
}
