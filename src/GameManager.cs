/*
 * Holds shared game state: item catalogues loaded from DataProvider in Awake, pause flags, and a
 * purchase flag kept in PlayerPrefs. PauseGame and UnPauseGame switch Time.timeScale between 0 and
 * 1.
 */
using UnityEngine;
using System.Collections.Generic;
public class GameManager : Singleton<GameManager> {
	public unitycoder_TattooPaint.TattooPaint tattooPaint;
	public int selectedCharacterIndex;
	public List<BaseItem> animalsTattoosList;
	public List<BaseItem> floralTattoosList;
	public List<BaseItem> tribalTattoosList;
	public List<BaseItem> geometricalTattoosList;

	public List<BaseItem> characterList;
	public List<BaseItem> backgroundList;

	public bool inPaintingMode;
	public Player player;


	public bool isPaused;
	public bool isSoundPaused;

	public bool IsCharacterPurchased {
		get {
			// A missing key reads as 0, which means false. Any non-zero value reads as true, while
			// the setter writes only 1 or 0.
			return (PlayerPrefs.GetInt ("PURCHASEABLECHARACTER", 0) == 0) ? false : true;
		}
		set {
			PlayerPrefs.SetInt ("PURCHASEABLECHARACTER", value ? 1 : 0);
		}
	}


	public void PauseGame()
	{
		isPaused = true;
		Time.timeScale = 0;
	}

	public void UnPauseGame()
	{
		isPaused = false;
		// Sets the scale back to exactly 1, not to any earlier value.
		Time.timeScale = 1;
	}

	void Awake() { 

		// The count includes this object, so a second tagged copy destroys itself while the first
		// persists across scene loads.
		if (GameObject.FindGameObjectsWithTag ("GameManager").Length > 1) {
			Destroy(gameObject);
		} else {
			DontDestroyOnLoad(gameObject);
		}


		Singleton<GameManager>.Instance.isSoundPaused = false;


		animalsTattoosList = DataProvider.getAnimalTatooList ();
		floralTattoosList = DataProvider.getFloralTatooList ();
		geometricalTattoosList = DataProvider.getGeometricTatooList ();
		tribalTattoosList = DataProvider.getTribalTatooList ();

		characterList = DataProvider.getCharacterList ();
		backgroundList = DataProvider.getBackgroundList ();
	}

	public void OnDestroy()
	{
		if(GameObject.FindGameObjectsWithTag("GameManager").Length < 1)
		{
			applicationIsQuitting = true;
		}
	}

}
