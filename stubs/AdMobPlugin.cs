// Stand-in for the AdMob plug-in, an ad service these machines lack: it serves no ads and makes
// no network call. Each call is printed as one line, and an interstitial loads at once.
using System;
using UnityEngine;

public class AdMobPlugin : MonoBehaviour {
	public enum AdSize {
		SmartBanner
	}

	public static event Action InterstitialLoaded;

	public void CreateBanner (string adUnitId, AdSize adSize, bool isTopPosition, string interstitialId, bool isTesting) {
		Engine.Print ("AdMob CreateBanner " + adUnitId + " " + adSize + " " + isTopPosition + " " + interstitialId + " " + isTesting);
	}

	public void RequestAd () {
		Engine.Print ("AdMob RequestAd");
	}

	public void ShowBanner () {
		Engine.Print ("AdMob ShowBanner");
	}

	public void HideBanner () {
		Engine.Print ("AdMob HideBanner");
	}

	public void RequestInterstitial () {
		Engine.Print ("AdMob RequestInterstitial");
		if (InterstitialLoaded != null)
			InterstitialLoaded ();
	}

	public void ShowInterstitial () {
		Engine.Print ("AdMob ShowInterstitial");
	}
}
