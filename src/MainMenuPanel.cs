/*
 * Drives the main menu. Start matches the sound toggle icons to the real AudioListener.volume,
 * logs the screen view and unloads unused assets. The navigation buttons push other panels onto
 * the GameNavigationController stack. The sound button switches the global volume between 0 and 1.
 */
using UnityEngine;

public class MainMenuPanel : BasePanel {

	public GameObject soundOn;

	public GameObject soundOff;

	/// <summary>
	/// True while sound is on; Start sets it with the icons from the real volume.
	/// </summary>
	private bool isPressed = true;

	void Start () {

		// Only a volume of exactly 0 counts as muted. Any other value, including a partial volume,
		// shows the on icon and leaves isPressed true.
		if (AudioListener.volume == 0) {
			soundOff.SetActive (true);
			soundOn.SetActive (false);		
			isPressed = false;
		} else {
			soundOff.SetActive (false);
			soundOn.SetActive (true);
		}

		GoogleAnalytics.LogScreenView ("MainMenu");
		Resources.UnloadUnusedAssets ();
	}

	public void OnPlayButtonClicked(){
		GameNavigationController.Instance.PushPanel (GameNavigationController.GameState.SelectionPanel);
	}

	public void OnStoreButtonClicked(){
		GameNavigationController.Instance.PushPanel (GameNavigationController.GameState.Store);
	}

	public void OnFeedbackButtonClicked(){
		GameNavigationController.Instance.PushPanel (GameNavigationController.GameState.RateUs);
	}

	public void OnMoreGamesButtonClicked(){
		// More apps are shown only when Chartboost reports content for the default location.
		// Otherwise the click does nothing.
		if (ChartboostSDK.Chartboost.hasMoreApps(ChartboostSDK.CBLocation.Default))
		{
			ChartboostSDK.Chartboost.showMoreApps(ChartboostSDK.CBLocation.Default);
		}
	}

	public void OnPrivacyButtonClicked(){
		GameNavigationController.Instance.PushPanel (GameNavigationController.GameState.PrivacyPolicy);
	}

	/// <summary>
	/// The click sound is played after the volume changes, so when muting it starts while
	/// AudioListener.volume is already 0.
	/// </summary>
	public void OnSoundButtonClickecd(){
		if (isPressed == true) {
			AudioListener.volume = 0;
			Singleton<SoundManager>.Instance.PlayButtonClickSound();
			soundOff.SetActive (true);
			soundOn.SetActive (false);
			isPressed = false;
		} else {
			AudioListener.volume = 1;
			Singleton<SoundManager>.Instance.PlayButtonClickSound();
			soundOn.SetActive (true);
			soundOff.SetActive (false);
			isPressed = true;
		}
	}
}
