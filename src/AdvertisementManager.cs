using UnityEngine;
using ChartboostSDK;

public enum eAdsLoop {
	MAINMENU,
	GAMEOVER,
	INCENTIVIZED
}

/// <summary>
/// Shows the interstitials and the rewarded video; a completed video rewards the open editor.
/// </summary>
public class AdvertisementManager : Singleton<AdvertisementManager> {

	void Start () {
		// The handler is static, so a manager made again does not add it twice.
		Chartboost.didCompleteRewardedVideo -= OnRewardedVideoCompleted;
		Chartboost.didCompleteRewardedVideo += OnRewardedVideoCompleted;
		Chartboost.cacheRewardedVideo (CBLocation.Default);
		Chartboost.cacheMoreApps (CBLocation.Default);
	}

	public void ShowAd(eAdsLoop adsLoop){
		if (adsLoop == eAdsLoop.MAINMENU) {
			Chartboost.showInterstitial (CBLocation.MainMenu);
		} else if (adsLoop == eAdsLoop.GAMEOVER) {
			Chartboost.showInterstitial (CBLocation.GameOver);
		} else if (Chartboost.hasRewardedVideo (CBLocation.Default)) {
			Chartboost.showRewardedVideo (CBLocation.Default);
		} else {
			Chartboost.cacheRewardedVideo (CBLocation.Default);
			GameNavigationController.Instance.PushPanel (GameNavigationController.GameState.TryLaterVideoPopUp);
		}
	}

	static void OnRewardedVideoCompleted(CBLocation location){
		FindObjectOfType<TattooMakingPanel> ().SendMessage ("RewardUser");
	}
}
