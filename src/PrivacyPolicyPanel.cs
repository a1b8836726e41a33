using UnityEngine;

/// <summary>
/// Dismiss-only panel: OK pops it off the navigation stack.
/// </summary>
public class PrivacyPolicyPanel : BasePanel {

	// Use this for initialization
	void Start () {
	
	}
	
	public void OnOkButtonClicked(){
		GameNavigationController.Instance.PopMenu ();
	}




}
