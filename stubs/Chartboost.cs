// Stand-in for the Chartboost SDK (ChartboostSDK): an ad service, not rebuilt.
// No interstitial is ever cached and none is shown.
namespace ChartboostSDK
{
	public sealed class CBLocation
	{
		public static readonly CBLocation Default = new CBLocation();
	}

	public static class Chartboost
	{
		public static bool hasInterstitial(CBLocation location) { return false; }
		public static void showInterstitial(CBLocation location) { }
	}
}
