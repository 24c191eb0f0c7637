// Stand-in for the Unity Ads SDK (UnityEngine.Advertisements): an ad service, not rebuilt.
// No ad is ever ready and none is shown.
namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		public static bool IsReady() { return false; }
		public static void Show() { }
	}
}
