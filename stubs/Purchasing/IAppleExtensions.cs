// Stand-in for the billing service (UnityEngine.Purchasing): Apple's restore call.
using System;

namespace UnityEngine.Purchasing
{
    public interface IAppleExtensions : IStoreExtension
    {
        void RestoreTransactions(Action<bool> callback);
    }
}
