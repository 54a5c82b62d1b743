using UnityEngine;

/// <summary>
/// The game's interstitial ad placements. Each shows AdMob's interstitial when one is ready (and
/// loads the next), else StartApp's.
/// </summary>
public static class LanteVexADS {

	public static void LoadingScreenAD () {
		ShowInterstitial ();
	}

	public static void PauseGameAD () {
		ShowInterstitial ();
	}

	public static void LevelCompletedAD () {
		ShowInterstitial ();
	}

	public static void LevelFailedAD () {
		ShowInterstitial ();
	}

	static void ShowInterstitial () {
		if (admob.Admob.Instance().isInterstitialReady()) {
			admob.Admob.Instance().showInterstitial();
			admob.Admob.Instance().loadInterstitial();
		} else {
			StartApp.StartAppWrapper.showAd();
		}
	}
}
