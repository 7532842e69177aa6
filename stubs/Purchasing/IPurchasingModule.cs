// Stand-in for the billing service (UnityEngine.Purchasing.Extension): the store module handed to ConfigurationBuilder.
namespace UnityEngine.Purchasing.Extension
{
    public interface IPurchasingModule
    {
    }
}
