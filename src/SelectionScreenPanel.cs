/*
 * Handles character selection. Start logs the screen, shows a main-menu ad and hides the child-0
 * overlay of every character whose ValidateItem() is false. Next and Previous cycle the single
 * visible character among three. Clicking a character stores its index in GameManager and opens
 * the tattoo screen or the store.
 */
using UnityEngine;
using ChartboostSDK;

public class SelectionScreenPanel : BasePanel {
	
	public GameObject[] girls;
	int index = 0;

	// Use this for initialization
	void Start () {
		GoogleAnalytics.LogScreenView ("SelectionScreen");
		Singleton<AdvertisementManager>.Instance.ShowAd (eAdsLoop.MAINMENU);
		InitializeCharacterList ();
	}

	public void InitializeCharacterList(){
		// Entry i of girls must match character i, so girls needs at least as many entries as
		// characterList.
		for (int i=0; i<Singleton<GameManager>.Instance.characterList.Count; i++) {
			if(!Singleton<GameManager>.Instance.characterList[i].ValidateItem())
			{
				girls[i].transform.GetChild(0).gameObject.SetActive(false);
			}
		}
	}

	public void OnNextButtonClicked(){
		// Navigation is ignored while any Chartboost view is on screen.
		if(!Chartboost.isAnyViewVisible())
		{
		girls [0].SetActive (false);
		girls [1].SetActive (false);
		girls [2].SetActive (false);
		index++;
		// The index wraps over exactly three characters: from 2, Next goes to 0, and from 0,
		// Previous goes to 2.
		if (index > 2) {
			index = 0;
		}
		girls [index].SetActive (true);
		}
	}

	public void OnPreviousButtonClicked(){
		if(!Chartboost.isAnyViewVisible())
		{
		girls [0].SetActive (false);
		girls [1].SetActive (false);
		girls [2].SetActive (false);
		index--;
		if (index < 0) {
			index = 2;
		}
		girls [index].SetActive (true);
		}
	}

	public void OnCharacterClicked(GameObject selectedCharacter){
		// The clicked object's name is its index in characterList. If ValidateItem is false the
		// tattoo screen opens; if it is true the store opens.
		if(!Chartboost.isImpressionVisible())
		{
		Singleton<GameManager>.Instance.selectedCharacterIndex = int.Parse(selectedCharacter.name);
		if (!Singleton<GameManager>.Instance.characterList [Singleton<GameManager>.Instance.selectedCharacterIndex].ValidateItem ()) {
			GameNavigationController.Instance.PushPanel (GameNavigationController.GameState.TattooMakerPanel);		
		} else {
			GameNavigationController.Instance.PushPanel (GameNavigationController.GameState.Store);
		}

		}
	}



}
