/*
 * Runs a star-rating dialog. Start collects the children of starsRoot as stars, and clicking a
 * star parses its name as the rating and fills that many stars. Rate closes the panel and then
 * sends a rating of 1 or 2 to an email composer and higher ratings to the store page, logging each
 * choice to Google Analytics.
 */
using UnityEngine;
using System.Collections.Generic;

public class RateScript : BasePanel {


	public Texture emptyStar;
	public Texture fullStar;	
	/// <summary>
	/// Stars are kept in the child order of starsRoot. Enable fills the first N entries, so the
	/// star named N must be the Nth child.
	/// </summary>
	private List<GameObject> stars;

	public GameObject starsRoot;

	private string rateUsURL = "market://details?id=com.zalvovo.android.tattoostudio";
	/// <summary>
	/// The default is 1, so pressing Rate without touching a star takes the email branch.
	/// </summary>
	private int currentStars=1;


	// Use this for initialization
	void Start () {

		stars = new List<GameObject>();
		
		foreach (Transform t in starsRoot.transform)
		{
			stars.Add(t.gameObject);
		}
		
		currentStars=1;

	}


	void DisableAll(){		
		foreach (GameObject g in stars) {
			g.GetComponent<UITexture>().mainTexture = emptyStar;
		}
	}

	/// <summary>
	/// For example, Enable(3) first resets every star to empty, then gives stars[0] to stars[2] the
	/// full texture. A count above the number of stars throws ArgumentOutOfRangeException.
	/// </summary>
	void Enable(int count){
		DisableAll ();
		for (int i=0;i<count;i++) {
			stars [i].GetComponent<UITexture> ().mainTexture = fullStar;	
		}
	}

	public void btnStarClicked(GameObject star){
		// Star object names must be integer strings, or int.Parse throws FormatException.
		int starClicked = int.Parse (star.name);
		Enable (starClicked);
		currentStars = starClicked;
	}

	public void btnNotNow(){
		GoogleAnalytics.LogEvent(Constants.GA_CATEGORY_FEEDBACK , Constants.GA_ACTION_NOTNOW , Constants.GA_LABEL_NO_FEEDBACK, 0);
		GameNavigationController.Instance.PopMenu ();
	}

	public void btnRate(){
		GameNavigationController.Instance.PopMenu ();
		// A rating of 1 or 2 goes to email feedback, and 3 or more goes to the store listing.
		if (currentStars <= 2) {
			GoogleAnalytics.LogEvent(Constants.GA_CATEGORY_FEEDBACK , Constants.GA_ACTION_RATE , Constants.GA_LABEL_EMAIL, 0);
			SendEmail ();
		} else {
			GoogleAnalytics.LogEvent(Constants.GA_CATEGORY_FEEDBACK , Constants.GA_ACTION_RATE , Constants.GA_LABEL_STORE, 0);
			Application.OpenURL (rateUsURL);
		}


	}

	private void SendEmail(){
		string email = "info@tattoo-maker.example";
		string subject =  MyEscapeURL("Deficiencies in Tattoo Maker Studio");
		string body = MyEscapeURL("Hello! Following is what you think can improve the game Tattoo Maker Studio\n");
		Application.OpenURL("mailto:" + email + "?subject=" + subject + "&body=" + body);
	}
	
	private string MyEscapeURL (string url)
	{
		return WWW.EscapeURL(url).Replace("+","%20");
	}
}
