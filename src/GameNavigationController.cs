using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Opens each panel afresh from its prefab and keeps the open ones on a stack.
/// </summary>
public class GameNavigationController : MonoBehaviour {

	public enum GameState {
		MainMenu,
		SelectionPanel,
		TattooMakerPanel,
		Store,
		RateUs,
		PrivacyPolicy,
		WatchVideoPopUp,
		TryLaterVideoPopUp
	}

	public static GameNavigationController Instance;

	/// <summary>
	/// One prefab for each GameState, in the enum's order.
	/// </summary>
	public GameObject[] panels;

	List<GameState> openStates = new List<GameState> ();
	List<GameObject> openPanels = new List<GameObject> ();

	void Awake () {
		Instance = this;
	}

	void Start () {
		PushPanel (GameState.MainMenu);
	}

	public void PushPanel(GameState state){
		openPanels.Add (NGUITools.AddChild (gameObject, panels [(int)state]));
		openStates.Add (state);
	}

	public void PopMenu(){
		int top = openPanels.Count - 1;
		Destroy (openPanels [top]);
		openPanels.RemoveAt (top);
		openStates.RemoveAt (top);
	}

	public void PopMenuToState(GameState state){
		while (openStates [openStates.Count - 1] != state) {
			PopMenu ();
		}
	}
}
