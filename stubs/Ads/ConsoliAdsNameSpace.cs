// Stand-in for the ConsoliAds SDK's namespace, which GameController imports; nothing in it is used.
namespace ConsoliAdsNameSpace
{
}
