/*
 * Runs the loading screen. When leveltoload is nonzero, a reward panel is shown first and loading
 * waits for OnFreeMedikit or OnSkip. Otherwise loading starts at once, and an ad is requested
 * unless remove_ads is 1. Once loading, Update counts down three seconds and then loads scene
 * leveltoload.
 */
using UnityEngine;
using GoogleMobileAds.Api;
using GoogleMobileAds.Common;

public class Loading : MonoBehaviour {
    public GameObject rewardPanel;
	bool loading;
	public static int leveltoload = 0;
	float timer = 3f;
	void Start () {
		// Time scale is reset to 1 so the countdown, which uses the scaled Time.deltaTime,
		// advances.
		AudioListener.volume = 1;
		Time.timeScale = 1;

		if (leveltoload != 0) {
			loading = false;
			rewardPanel.SetActive (true);
		}
		else {
			loading = true;
			rewardPanel.SetActive (false);

			if (PlayerPrefs.GetInt("remove_ads") != 1)
			{
				LanteVexADS.LoadingScreenAD ();
			}
		}
	
	}
	void Update () {
		if (loading) {
			if (timer >= 0) {
				timer -= Time.deltaTime;
			}
			if (timer <= 0) {
				Application.LoadLevel (leveltoload);
			}
		}
	}

	public void OnFreeMedikit(){
		if (PlayerPrefs.GetInt("remove_ads") != 1)
		{
			if (admob.Admob.Instance().isInterstitialReady())
			{
				int medikits = PlayerPrefs.GetInt ("medikit");
				medikits++;
				PlayerPrefs.SetInt ("medikit", medikits);
				admob.Admob.Instance().showInterstitial();
				admob.Admob.Instance().loadInterstitial();
			}
            else
            {
                int medikits = PlayerPrefs.GetInt("medikit");
                medikits++;
                PlayerPrefs.SetInt("medikit", medikits);
                StartApp.StartAppWrapper.showAd();
                StartApp.StartAppWrapper.init();
            }
		}

		loading = true;
		rewardPanel.SetActive (false);
		
	}

	public void OnSkip(){

		rewardPanel.SetActive (false);
		loading = true;
	}
}
