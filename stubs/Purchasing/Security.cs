// Stand-in for the billing service (UnityEngine.Purchasing.Security): the receipt-validation namespace, which InAppPurchases imports; nothing in it is used.
namespace UnityEngine.Purchasing.Security
{
}
