// Stand-in for the ad networks behind AdsManager: it shows no advert and logs which one was asked for.
using UnityEngine;

public class AdsManager
{
	public static readonly AdsManager Instance = new AdsManager();

	public void ShowInterstitial() => Debug.Log("Advert asked for: interstitial");

	public void CompleteAd_Unity_Admob_Applovin_StartAppIntertitial() => Debug.Log("Advert asked for: level complete");

	public void FailAd_Heyzapp_Admob_Unity_Applovin_Startapp() => Debug.Log("Advert asked for: level failed");

	public void PauseAd_Unity_Heyzapp_admob_applovin_Startapp() => Debug.Log("Advert asked for: pause");
}
