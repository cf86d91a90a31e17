// Stand-in for the ad plug-in (AdMobPlugin): no ad network is reached. It keeps whether a banner
// was created and is shown and whether an interstitial is loaded, and writes each call.
using System;
using UnityEngine;

public class AdMobPlugin : MonoBehaviour
{
	public enum AdSize { SmartBanner }

	public bool bannerCreated, bannerShown, interstitialLoaded;

	void Say(string call) { Console.WriteLine("admob: " + call); }

	public void CreateBanner(string adUnitId, AdSize adSize, bool isTopPosition, string interstitialId, bool isTestDevice)
	{
		bannerCreated = true;
		Say("CreateBanner " + adSize);
	}

	public void RequestAd() { Say("RequestAd"); }
	public void ShowBanner() { bannerShown = bannerCreated; Say("ShowBanner"); }
	public void HideBanner() { bannerShown = false; Say("HideBanner"); }
	public void RequestInterstitial() { interstitialLoaded = true; Say("RequestInterstitial"); }

	public void ShowInterstitial()
	{
		Say(interstitialLoaded ? "ShowInterstitial" : "ShowInterstitial: none loaded");
		interstitialLoaded = false;
	}
}
