// Stand-in for the billing service (UnityEngine.Purchasing): a product the store offers.
namespace UnityEngine.Purchasing
{
    public class Product
    {
        public ProductDefinition definition;
        public bool availableToPurchase = true;
    }
}
