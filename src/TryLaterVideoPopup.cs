using UnityEngine;

/// <summary>
/// Dismiss-only popup: OK pops it.
/// </summary>
public class TryLaterVideoPopup : BasePanel {

	// Use this for initialization
	void Start () {
	
	}

	public void OnOKButtonClicked(){
		GameNavigationController.Instance.PopMenu ();
	}
}
