// Stand-in for the billing service (UnityEngine.Purchasing): hands out store extensions.
namespace UnityEngine.Purchasing
{
    public interface IExtensionProvider
    {
        T GetExtension<T>() where T : IStoreExtension;
    }
}
