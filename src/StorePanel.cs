/*
 * Shows the store screen: Start logs the screen view, and the close button pops the panel off the
 * navigation stack.
 */
using UnityEngine;

public class StorePanel : BasePanel {
	
	// Use this for initialization
	void Start () {
		GoogleAnalytics.LogScreenView ("StoreScreen");
	}


	public void OnUnlockEmeldaButtonClicked(){
	}

	public void OnUnlockTattoosButtonClicked(){
	}

	public void OnUnlockBackgroundsButtonClicked(){
	}

	public void OnUnlockEverythingButtonClicked(){
	}
	
	public void OnCloseButtonClicked(){
		GameNavigationController.Instance.PopMenu ();
	}

	public void OnRestoreButtonClicked(){
	}


}
