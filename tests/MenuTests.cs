/*
 * Each test drives the program by typing button handler names through SceneTest's Type helper,
 * which returns the text printed in between. It then checks which panel Program.Top holds, the
 * GameManager catalogue, PlayerPrefs keys, AudioListener.volume and Time.timeScale. Every test
 * begins on the main menu after a fresh Start with PlayerPrefs cleared.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : SceneTest {

	[Fact]
	public void StartOpensTheMainMenuOverTheBuiltCatalogue() {
		var menu = Assert.IsType<MainMenuPanel> (Program.Top);
		Assert.All (new[] { Manager.animalsTattoosList, Manager.floralTattoosList, Manager.tribalTattoosList, Manager.geometricalTattoosList },
			list => Assert.Equal (12, list.Count));
		Assert.Equal (3, Manager.characterList.Count);
		Assert.Equal (6, Manager.backgroundList.Count);
		// Start writes the string "True" under keys up to TribalTattoo5 and Background6, but not
		// TribalTattoo6.
		Assert.Equal ("True", PlayerPrefs.GetString ("TribalTattoo5_TribalTattoo5"));
		Assert.Equal ("True", PlayerPrefs.GetString ("Background6_Background6"));
		Assert.False (PlayerPrefs.HasKey ("TribalTattoo6_TribalTattoo6"));
		Assert.True (menu.soundOn.activeSelf);
		Assert.False (menu.soundOff.activeSelf);

		// Restarting with volume 0 shows that the menu's sound icon follows AudioListener.volume
		// at start, not a stored setting.
		AudioListener.volume = 0;
		Program.Start ();
		menu = (MainMenuPanel)Program.Top;
		Assert.True (menu.soundOff.activeSelf);
		Assert.False (menu.soundOn.activeSelf);
	}

	[Fact]
	public void MainMenuRoutesToEachPanelAndBack() {
		Type ("OnStoreButtonClicked");
		Assert.IsType<StorePanel> (Program.Top);
		// Closing the store returns to the main menu, so the privacy handler can be typed right
		// after it.
		Type ("OnCloseButtonClicked", "OnPrivacyButtonClicked");
		Assert.IsType<PrivacyPolicyPanel> (Program.Top);
		Type ("OnOkButtonClicked");
		Assert.IsType<MainMenuPanel> (Program.Top);
		Assert.Contains ("Ad: more apps at Default", Type ("OnMoreGamesButtonClicked"));
		Type ("OnPlayButtonClicked");
		Assert.IsType<SelectionScreenPanel> (Program.Top);
	}

	[Fact]
	public void SoundButtonMutesThenUnmutes() {
		var menu = (MainMenuPanel)Program.Top;
		Assert.Contains ("ButtonClick sound starts", Type ("OnSoundButtonClickecd"));
		Assert.Equal (0, AudioListener.volume);
		Assert.True (menu.soundOff.activeSelf);
		Assert.False (menu.soundOn.activeSelf);
		Type ("OnSoundButtonClickecd");
		Assert.Equal (1, AudioListener.volume);
		Assert.True (menu.soundOn.activeSelf);
		Assert.False (menu.soundOff.activeSelf);
	}

	[Fact]
	public void RatingSendsLowScoresToMailAndHighOnesToTheStore() {
		Type ("OnFeedbackButtonClicked", "btnStarClicked 3");
		var rating = (RateScript)Program.Top;
		// Three taps fill the first three children of starsRoot in order and leave the last two
		// empty.
		Assert.Equal (new[] { "FullStar", "FullStar", "FullStar", "EmptyStar", "EmptyStar" },
			rating.starsRoot.transform.Cast<Transform> ().Select (star => star.GetComponent<UITexture> ().mainTexture.name));

		// Lowering the score to 2 before rating sends it down the mail path, which then returns to
		// the main menu.
		string mail = Type ("btnStarClicked 2", "btnRate");
		Assert.IsType<MainMenuPanel> (Program.Top);
		Assert.Contains ("Open URL mailto:info@tattoo-maker.example?subject=Deficiencies%20in%20Tattoo%20Maker%20Studio&body=Hello!%20Following%20is", mail);
		// Spaces in the mail URL are encoded as %20, so no '+' may appear.
		Assert.DoesNotContain ("+", mail);
		Assert.Contains ("Open URL market://details?id=", Type ("OnFeedbackButtonClicked", "btnStarClicked 4", "btnRate"));

		// Dismissing without a tap logs the score as 0.
		Assert.Contains ("Analytics: event Feedback NotNow NoFeedback 0", Type ("OnFeedbackButtonClicked", "btnNotNow"));
		Assert.IsType<MainMenuPanel> (Program.Top);
		// With no star tapped, the score of 0 counts as low and opens mail.
		Assert.Contains ("Open URL mailto:", Type ("OnFeedbackButtonClicked", "btnRate"));
	}

	[Fact]
	public void PickerWrapsThroughTheCharactersAndOpensTheEditor() {
		Assert.Contains ("Ad: interstitial at Main Menu", Type ("OnPlayButtonClicked"));
		var picker = (SelectionScreenPanel)Program.Top;
		Assert.All (picker.girls, girl => Assert.False (LockShown (girl)));
		// Selection wraps: from girl 0, one Next gives 1, two more give 2 and then 0, and Previous
		// from 0 goes back to 2.
		Type ("OnNextButtonClicked");
		Assert.Equal (new[] { false, true, false }, picker.girls.Select (girl => girl.activeSelf));
		Type ("OnNextButtonClicked", "OnNextButtonClicked");
		Assert.Equal (new[] { true, false, false }, picker.girls.Select (girl => girl.activeSelf));
		Type ("OnPreviousButtonClicked");
		Assert.Equal (new[] { false, false, true }, picker.girls.Select (girl => girl.activeSelf));

		// The tapped index is stored as the selected character before the editor opens.
		Type ("OnCharacterClicked 2");
		Assert.Equal (2, Manager.selectedCharacterIndex);
		Assert.IsType<TattooMakingPanel> (Program.Top);
	}

	[Fact]
	public void GameManagerPausesAndKeepsThePurchaseInPrefs() {
		Manager.PauseGame ();
		Assert.True (Manager.isPaused);
		Assert.Equal (0, Time.timeScale);
		Manager.UnPauseGame ();
		Assert.False (Manager.isPaused);
		Assert.Equal (1, Time.timeScale);

		// The purchase flag is kept in PlayerPrefs as the int 1 under PURCHASEABLECHARACTER.
		Assert.False (Manager.IsCharacterPurchased);
		Manager.IsCharacterPurchased = true;
		Assert.Equal (1, PlayerPrefs.GetInt ("PURCHASEABLECHARACTER"));
		Assert.True (Manager.IsCharacterPurchased);
		Manager.IsCharacterPurchased = false;
		Assert.False (Manager.IsCharacterPurchased);
	}
}
