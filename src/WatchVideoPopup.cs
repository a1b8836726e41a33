/*
 * Offers a rewarded video. Both buttons close the popup, and Watch Video then asks
 * AdvertisementManager for an incentivized ad.
 */
using UnityEngine;
using ChartboostSDK;

public class WatchVideoPopup : BasePanel {

	void Start () {
	
	}

	public void OnWatchVideoButtonClicked(){
		GameNavigationController.Instance.PopMenu ();
		Singleton<AdvertisementManager>.Instance.ShowAd (eAdsLoop.INCENTIVIZED);
	}
	public void OnCancelButtonClicked(){
		GameNavigationController.Instance.PopMenu ();
	}


}
