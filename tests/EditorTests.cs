/*
 * Drives the editor panel through the built scene the way a user would, typing handler names with
 * the tapped object's name. Each test starts from OpenEditor with a character index. It then
 * checks the panel's objects, the paint component on the game manager, saved prefs and what the
 * stubs print.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class EditorTests : SceneTest {

	[Fact]
	public void EditorOpensWithTheCharactersArtAndTheCatalogueLocks() {
		TattooMakingPanel editor = OpenEditor (2);
		// The stub names a loaded texture by its path, so the character's art is checked by path.
		// The panel's clip texture must be that same object.
		Assert.Equal ("Girls/Girl-2", editor.girlTexture.mainTexture.name);
		Assert.Same (editor.girlTexture.mainTexture, editor.girlCharacter.GetComponent<UIPanel> ().clipTexture);
		Assert.Equal (new[] { false, false, true }, editor.characterUnderGarments.Select (garment => garment.activeSelf));
		foreach (GameObject[] grid in new[] { editor.animalTattoosInGrid, editor.floralTattoosInGrid, editor.tribalTattoosInGrid, editor.geometricalTattoosInGrid }) {
			// In every category the first five designs show no lock and the last seven do,
			// matching the catalogue's locked items six to twelve.
			Assert.Equal (Enumerable.Repeat (false, 5).Concat (Enumerable.Repeat (true, 7)), grid.Select (LockShown));
		}
		Assert.All (editor.backgroundsList, background => Assert.False (LockShown (background)));
	}

	[Fact]
	public void TappingABodyAreaMovesTheGirlAndShowsTheTools() {
		TattooMakingPanel editor = OpenEditor (1);
		// Only the middle area is expected to move the girl somewhere other than its girlPositions
		// entry.
		Vector3[] expected = { editor.girlPositions [0], new Vector3 (80, -57, 0), editor.girlPositions [2] };
		string[] areas = { "UpperTattooContainer", "MiddleTattooContainer", "LowerTattooContainer" };
		for (int i = 0; i < 3; i++) {
			Type ("OnGirlBodyClicked " + areas [i]);
			Assert.Equal (expected [i], editor.girlCharacter.transform.localPosition);
			Assert.True (editor.toolsGrid.activeSelf);
			Assert.False (editor.tapGuides [i].activeSelf);
			Assert.All (editor.bodyColliders, collider => Assert.False (collider.enabled));
			Type ("OnDoneButtonClicked");
		}
	}

	[Fact]
	public void AnOpenDesignIsPlacedOnTheChosenAreaAndALockedOneAsksForAVideo() {
		TattooMakingPanel editor = OpenEditor (0);
		// With no category chosen yet, tapping item 1 places nothing.
		Type ("OnGirlBodyClicked LowerTattooContainer", "OnTattooItemClicked 1");
		Assert.Empty (Tattoos (editor.tattooParentLower));

		Type ("SetCurrentTattooCategory TribalTattoos", "OnTattooItemClicked 3");
		Transform tattoo = Assert.Single (Tattoos (editor.tattooParentLower));
		Assert.Equal ("TattooOnBody", tattoo.name);
		Assert.True (tattoo.gameObject.activeSelf);
		// Child 1 is the prefab's Pattern texture, and child 0, its Surface, is the object handed
		// to the paint component.
		Assert.Equal ("BodyTattoos/TribalTattoos/3", tattoo.GetChild (1).GetComponent<UITexture> ().mainTexture.name);
		Assert.Same (tattoo.GetChild (0).gameObject, Manager.tattooPaint.tattooObject);
		Assert.Equal ("BodyTattoos/TribalTattoos/3", Manager.tattooPaint.customPatterns [0].name);
		Assert.True (editor.tattooAdjustGrid.activeSelf);

		// Design 8 is past the five open ones, so the video popup goes on top and no second tattoo
		// is placed.
		Type ("OnTattooItemClicked 8");
		Assert.IsType<WatchVideoPopup> (Program.Top);
		Assert.Single (Tattoos (editor.tattooParentLower));
	}

	[Fact]
	public void APlacedTattooGrowsShrinksRotatesLocksAndIsDeleted() {
		TattooMakingPanel editor = OpenEditor (0);
		Type ("SetCurrentTattooCategory FloralTattoos", "OnTattooItemClicked 2");
		// Without a body tap first, the tattoo lands under the upper parent.
		Transform tattoo = Tattoos (editor.tattooParentUpper).Single ();
		for (int i = 0; i < 10; i++) Type ("OnExpandButtonClicked");
		Assert.Equal (1.5f, tattoo.localScale.x, 3);
		for (int i = 0; i < 20; i++) Type ("OnShrinkButtonClicked");
		Assert.Equal (0.3f, tattoo.localScale.x, 3);
		Type ("OnRotateLefButtonClicked", "OnRotateRightButtonClicked", "OnRotateRightButtonClicked");
		Assert.Equal (-15f, tattoo.localEulerAngles.z);

		// Once locked, the tattoo no longer follows expand or rotate and cannot be dragged, so its
		// scale and angle keep their earlier values.
		Type ("OnLockOpenButtonClicked", "OnExpandButtonClicked", "OnRotateLefButtonClicked");
		Assert.True (editor.tattooColorButton.isEnabled);
		Assert.False (tattoo.GetComponent<UIDragObject> ().enabled);
		Assert.True (editor.closeLockObject.activeSelf);
		Assert.Equal (0.3f, tattoo.localScale.x, 3);
		Assert.Equal (-15f, tattoo.localEulerAngles.z);
		Type ("OnLockCloseButtonClicked");
		Assert.True (tattoo.GetComponent<UIDragObject> ().enabled);
		Assert.True (editor.openLockObject.activeSelf);

		Type ("OnDeleteButtonClicked");
		Assert.Empty (Tattoos (editor.tattooParentUpper));
		Assert.Null (Manager.tattooPaint.tattooObject);
		Assert.False (editor.tattooAdjustGrid.activeSelf);
	}

	[Fact]
	public void AColourLoadsTheMachineWhichPaintsWhilePressed() {
		TattooMakingPanel editor = OpenEditor (0);
		Type ("OnTattooColorClicked 2");
		Assert.Equal (editor.tattooColors [2], Manager.tattooPaint.paintColor);
		Assert.Equal (editor.tattooColors [2], editor.machineSlotColor.color);
		Assert.True (editor.tattooMachinePanel.activeSelf);
		// Type returns the printed lines; this one comes from the stub AudioSource named Machine
		// starting.
		Assert.Contains ("Machine sound starts", Type ("OnMachinePressed"));
		Assert.True (Manager.tattooPaint.machinePressed);
		Assert.Contains ("Machine sound stops", Type ("OnMachineReleased"));
		Assert.False (Manager.tattooPaint.machinePressed);
	}

	[Fact]
	public void DoneKeepsALockedTattooAndDeletesAnUnlockedOne() {
		TattooMakingPanel editor = OpenEditor (0);
		// The animal design is locked before Done, so it survives that Done and a later Done on
		// another area.
		Type ("OnGirlBodyClicked UpperTattooContainer", "SetCurrentTattooCategory AnimalsTattoos", "OnTattooItemClicked 1", "OnLockOpenButtonClicked");
		Assert.Contains ("ShineParticles particles play", Type ("OnDoneButtonClicked"));
		Assert.Single (Tattoos (editor.tattooParentUpper));
		Assert.All (editor.bodyColliders, collider => Assert.True (collider.enabled));
		Assert.True (editor.doneButton2.activeSelf);
		Type ("OnGirlBodyClicked MiddleTattooContainer", "OnDoneButtonClicked");
		Assert.Single (Tattoos (editor.tattooParentUpper));

		// Design 4 is placed without locking and is removed by the next Done, leaving only the
		// locked one.
		Type ("OnGirlBodyClicked UpperTattooContainer", "OnTattooItemClicked 4");
		Assert.Equal (2, Tattoos (editor.tattooParentUpper).Length);
		Type ("OnDoneButtonClicked");
		Assert.Single (Tattoos (editor.tattooParentUpper));
	}

	[Fact]
	public void ABackgroundLoadsItsArtAndClosesTheGrid() {
		TattooMakingPanel editor = OpenEditor (0);
		Type ("OnBackgroundClicked 4");
		Assert.Equal ("Backgrounds/4", editor.bgTexture.mainTexture.name);
		Assert.False (editor.bgsGrid.activeSelf);
	}

	[Fact]
	public void FinalScreenSharesAndLeadsToTheNextCharacterOrHome() {
		TattooMakingPanel editor = OpenEditor (0);
		// The Chartboost stub prints the Game Over interstitial when the final screen is reached.
		Assert.Contains ("Ad: interstitial at Game Over", Type ("OnDoneButton2Clicked"));
		Assert.True (editor.finalScreen.activeSelf);
		Assert.Contains ("Share: Hey, Checkout this awesome game", Type ("OnShareButtonClicked"));
		Type ("OnNextCharacterButtonClicked");
		Assert.IsType<SelectionScreenPanel> (Program.Top);
		Type ("OnCharacterClicked 1", "OnDoneButton2Clicked", "OnHomeButtonClicked");
		Assert.IsType<MainMenuPanel> (Program.Top);
	}

	[Fact]
	public void AWatchedVideoUnlocksTheWholeCategory() {
		TattooMakingPanel editor = OpenEditor (0);
		// Cancelling the popup leaves the design locked and puts the editor back on top.
		Type ("SetCurrentTattooCategory FloralTattoos", "OnTattooItemClicked 9", "OnCancelButtonClicked");
		Assert.Same (editor, Program.Top);
		Assert.True (LockShown (editor.floralTattoosInGrid [8]));

		Type ("OnTattooItemClicked 9", "OnWatchVideoButtonClicked");
		Assert.Same (editor, Program.Top);
		Assert.All (editor.floralTattoosInGrid, item => Assert.False (LockShown (item)));
		// The reward unlocks only the category in use, so an animal design stays locked.
		Assert.True (LockShown (editor.animalTattoosInGrid [8]));
		// The key is the item name and image name joined by an underscore, as BaseItem reads it,
		// so the twelfth floral design was saved too.
		Assert.Equal ("True", PlayerPrefs.GetString ("FloralTattoo12_FloralTattoo12"));
		Type ("OnTattooItemClicked 9");
		Assert.Single (Tattoos (editor.tattooParentUpper));

		// The stub uses up the rewarded video cached at start when it plays, so this second
		// request finds none. The try-later popup opens, and ShowAd caches a fresh video.
		Type ("SetCurrentTattooCategory AnimalsTattoos", "OnTattooItemClicked 6", "OnWatchVideoButtonClicked");
		Assert.IsType<TryLaterVideoPopup> (Program.Top);
		Assert.True (LockShown (editor.animalTattoosInGrid [5]));
		Type ("OnOKButtonClicked");
		Assert.Same (editor, Program.Top);
		// The failed request cached a video, so the next one plays.
		Type ("OnTattooItemClicked 6", "OnWatchVideoButtonClicked");
		Assert.Same (editor, Program.Top);
		Assert.False (LockShown (editor.animalTattoosInGrid [5]));
	}
}
