// Stand-in for the billing service (UnityEngine.Purchasing): what ProcessPurchase answers.
namespace UnityEngine.Purchasing
{
    public enum PurchaseProcessingResult
    {
        Complete,
        Pending
    }
}
