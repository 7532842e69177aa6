// Stand-in for the billing service (UnityEngine.Purchasing): a store-specific extension.
namespace UnityEngine.Purchasing
{
    public interface IStoreExtension
    {
    }
}
