// A plain stand-in for the game's ad manager: no ad network is reached; each call only logs what it does.
using UnityEngine;

public class AdsManager
{
	public static readonly AdsManager Instance = new AdsManager();

	public void HideBanner() { Debug.Log("Ads: banner hidden"); }

	public void ShowSmartBannerAtTop() { Debug.Log("Ads: banner shown at the top"); }

	public void FailAd_Heyzapp_Admob_Unity_Applovin_Startapp() { Debug.Log("Ads: interstitial shown"); }
}
