// Stand-in for the AdMob ads component (AdmobAds): an ad service, not rebuilt.
// Asking it for an interstitial shows no ad.
using UnityEngine;

public class AdmobAds : MonoBehaviour
{
	public void ShowInterstitial() { }
}
