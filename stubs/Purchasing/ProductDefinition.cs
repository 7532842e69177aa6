// Stand-in for the billing service (UnityEngine.Purchasing): a product's id and type.
namespace UnityEngine.Purchasing
{
    public class ProductDefinition
    {
        public string id;
        public string storeSpecificId;
        public ProductType type;
    }
}
