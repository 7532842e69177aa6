// Stand-in for the engine's sample-assets input namespace, which BikeSelectionUI imports; nothing in it is used.
namespace UnitySampleAssets.CrossPlatformInput
{
}
