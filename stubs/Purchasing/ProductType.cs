// Stand-in for the billing service (UnityEngine.Purchasing): how a product is sold.
namespace UnityEngine.Purchasing
{
    public enum ProductType
    {
        Consumable,
        NonConsumable,
        Subscription
    }
}
