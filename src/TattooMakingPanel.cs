/*
 * Runs the tattoo editor. Start loads the selected character's texture, hands the paint machine to
 * GameManager's tattooPaint and hides overlays on tattoo and background items whose ValidateItem
 * is false. The flow is: click a body part to zoom on one of three portions, pick a category grid,
 * pick an item to spawn a draggable tattoo, lock it to enable colouring and painting, press Done
 * to return to the full body, then press the second Done for the final screen. The shared state
 * across these steps is tattoo, activeBodyPortion, currentTattooCategory, tattooLocked,
 * painitngStarted and GameManager.inPaintingMode.
 */
using UnityEngine;
using System.Collections.Generic;
using ChartboostSDK;

public class TattooMakingPanel : BasePanel {
	
	/// <summary>
	/// Holds the whole list of the clicked tattoo's category, set in OnTattooItemClicked.
	/// RewardUser saves every item in it.
	/// </summary>
	List<BaseItem> itemsToUnlock;

	public Vector3 machinePosition;
	public GameObject handGesture;
	/// <summary>
	/// Stays true until the first tattoo is placed, so the hand gesture hint appears once per panel
	/// instance.
	/// </summary>
	bool gestureShown = true;

	#region Public Variables
	public GameObject[] characterUnderGarments;
	public GameObject[] backgroundsList;
	public GameObject[] animalTattoosInGrid;
	public GameObject[] floralTattoosInGrid;
	public GameObject[] tribalTattoosInGrid;
	public GameObject[] geometricalTattoosInGrid;
	public GameObject doneButton2;
	public GameObject finalScreen;
	public UITexture girlTexture;
	public GameObject tattooPrefab;
	public GameObject tattooParentUpper;
	public GameObject tattooParentMiddle;
	public GameObject tattooParentLower;
	public GameObject tattooGrid;
	public GameObject tattooColorGrid;
	/// <summary>
	/// Index 0 is the machine's starting colour, and colour buttons are named by their index here.
	/// </summary>
	public Color[] tattooColors;
	public GameObject tattooAdjustGrid;
	public GameObject SideGrids;
	public GameObject tattooMachinePanel;
	public UIButton tattooColorButton;
	public TweenScale[] buttonTweens;
	public GameObject[] tapGuides;
	public GameObject toolsGrid;
	public UITexture machineSlotColor;
	public GameObject machineDot;
	public GameObject openLockObject;
	public GameObject closeLockObject;
	public GameObject dragHint;
	public Transform paintMachine;
	/// <summary>
	/// These grids are all closed by the pattern button and by Done when painting has not started.
	/// </summary>
	public GameObject[] tattoosCategoryGrids;
	public UITexture bgTexture;
	public GameObject bgsGrid;
	public GameObject[] tattooGrids;
	public GameObject tapPanel;
	public GameObject girlCharacter;
	/// <summary>
	/// Indexed by activeBodyPortion: 0 is upper, 1 is middle, 2 is lower.
	/// </summary>
	public Vector3[] girlPositions;
	public Vector3 girlScale;
	/// <summary>
	/// These are the three body tap targets. They are disabled while a portion is being edited and
	/// re-enabled by Done.
	/// </summary>
	public BoxCollider[] bodyColliders;
	#endregion

	/// <summary>
	/// Holds the tattoo being edited. Earlier tattoos stay on the body with their collider and
	/// dragging disabled.
	/// </summary>
	private GameObject tattoo = null;

	/// <summary>
	/// Set by locking a tattoo. It decides whether Done keeps or deletes the current tattoo.
	/// </summary>
	bool painitngStarted = false;

	/// <summary>
	/// Selects the parent object for new tattoos: 0 upper, 1 middle, 2 lower.
	/// </summary>
	int activeBodyPortion = 0;

	/// <summary>
	/// While true, the scale and rotate buttons are ignored.
	/// </summary>
	bool tattooLocked = false;

	#region Tattoo Category
	/// <summary>
	/// The name of the clicked category button. It must be AnimalsTattoos, GeometricalTattoos,
	/// TribalTattoos or FloralTattoos, and it also names the Resources folder for pattern textures.
	/// </summary>
	string currentTattooCategory = null;
	public void SetCurrentTattooCategory(GameObject categoryClicked){
		currentTattooCategory = categoryClicked.name;
	}
	#endregion

	void Start () {
		
		Resources.UnloadUnusedAssets ();
		System.GC.Collect ();

		// Every session starts outside painting mode, with no category and the upper portion
		// active.
		Singleton<GameManager>.Instance.inPaintingMode = false;
		painitngStarted = false;
		currentTattooCategory = null;
		activeBodyPortion = 0;
		// For example, index 2 loads Resources/Girls/Girl-2. The cast on the next line requires
		// that texture to be a Texture2D.
		girlTexture.mainTexture = Resources.Load<Texture>("Girls/Girl-"+Singleton<GameManager>.Instance.selectedCharacterIndex);
		girlCharacter.GetComponent<UIPanel> ().clipTexture = (Texture2D)girlTexture.mainTexture;
		// The machine starts with the first colour, and colouring stays disabled until a tattoo is
		// locked.
		machineSlotColor.color = tattooColors[0];
		tattooColorButton.isEnabled = false;
		InitializeTattoosList ();
		InitializeBackgroundsList ();
		Singleton<GameManager>.Instance.tattooPaint.paintMachine = paintMachine;
		GoogleAnalytics.LogScreenView ("TattooMakingScreen");
		// characterUnderGarments is indexed by character index, so it needs one entry per
		// character.
		characterUnderGarments [Singleton<GameManager>.Instance.selectedCharacterIndex].SetActive (true);
	}

	/// <summary>
	/// List order must match backgroundsList: item n drives grid entry n. An item whose
	/// ValidateItem is false has its child-0 overlay hidden.
	/// </summary>
	public void InitializeBackgroundsList(){
		int counter = 0;
		foreach(BaseItem item in Singleton<GameManager>.Instance.backgroundList)
		{
			if(!item.ValidateItem())
			{
				backgroundsList[counter].transform.GetChild(0).gameObject.SetActive(false);
			}
			counter++;
		}
	}

	/// <summary>
	/// Applies the same rule to each of the four tattoo categories, resetting the counter to 0
	/// before each one.
	/// </summary>
	public void InitializeTattoosList(){
		int counter = 0;

		foreach(BaseItem item in Singleton<GameManager>.Instance.animalsTattoosList)
		{
			if(!item.ValidateItem())
			{
				animalTattoosInGrid[counter].transform.GetChild(0).gameObject.SetActive(false);
			}
			counter++;
		}
		counter = 0;

			foreach(BaseItem item in Singleton<GameManager>.Instance.geometricalTattoosList)
			{
				if(!item.ValidateItem())
				{
					geometricalTattoosInGrid[counter].transform.GetChild(0).gameObject.SetActive(false);
				}
				counter++;
			}
		counter = 0;

			foreach(BaseItem item in Singleton<GameManager>.Instance.floralTattoosList)
			{
				if(!item.ValidateItem())
				{
					floralTattoosInGrid[counter].transform.GetChild(0).gameObject.SetActive(false);
				}
				counter++;
			}
		counter = 0;

			foreach(BaseItem item in Singleton<GameManager>.Instance.tribalTattoosList)
			{
				if(!item.ValidateItem())
				{
					tribalTattoosInGrid[counter].transform.GetChild(0).gameObject.SetActive(false);
				}
				counter++;
			}

	}

	#region Tattoo Functions

	/// <summary>
	/// The container's name selects the portion. Any other name still runs the shared tail below,
	/// which enters painting mode without changing the portion.
	/// </summary>
	public void OnGirlBodyClicked(GameObject bodyPartClicked){

		if (bodyPartClicked.name.Equals ("UpperTattooContainer")) {
			activeBodyPortion = 0;
			girlCharacter.transform.localPosition = girlPositions[0];
			// SetGirlScale is called by name 0.03 s later through Invoke, so renaming that method
			// breaks this call without a compile error.
			Invoke("SetGirlScale" , 0.03f);
			bodyColliders[0].enabled = false;
			bodyColliders[1].enabled = false;
			bodyColliders[2].enabled = false;
			tapGuides [0].SetActive (false);
			toolsGrid.SetActive (true);
			tapPanel.SetActive (false);
			GoogleAnalytics.LogScreenView("TattooMakingTop");
		} else if (bodyPartClicked.name.Equals ("MiddleTattooContainer")) {
			activeBodyPortion = 1;
			girlCharacter.transform.localPosition = girlPositions[1];
			Invoke("SetGirlScale" , 0.03f);
			bodyColliders[0].enabled = false;
			bodyColliders[1].enabled = false;
			bodyColliders[2].enabled = false;
			tapGuides [1].SetActive (false);
			toolsGrid.SetActive (true);
			tapPanel.SetActive (false);

			// Character 1 gets a fixed position for the middle portion, replacing
			// girlPositions[1].
			if(Singleton<GameManager>.Instance.selectedCharacterIndex == 1)
			{
				girlCharacter.transform.localPosition = new Vector3(80,-57,0);
			}

			GoogleAnalytics.LogScreenView("TattooMakingMiddle");
		} else if (bodyPartClicked.name.Equals ("LowerTattooContainer")) {
			activeBodyPortion = 2;
			girlCharacter.transform.localPosition = girlPositions[2];
			Invoke("SetGirlScale" , 0.03f);
			bodyColliders[0].enabled = false;
			bodyColliders[1].enabled = false;
			bodyColliders[2].enabled = false;
			tapGuides [2].SetActive (false);
			toolsGrid.SetActive (true);
			tapPanel.SetActive (false);
			GoogleAnalytics.LogScreenView("TattooMakingBottom");
		}
		// For every portion, the final Done button, colouring and the adjust grid are hidden or
		// disabled until a tattoo is chosen.
		doneButton2.SetActive (false);
		tattooColorButton.isEnabled = false;
		tattooAdjustGrid.SetActive (false);
		Singleton<GameManager>.Instance.inPaintingMode = true;
	}

	/// <summary>
	/// The scale is set to 1.2 and then to one within the same call, so only Vector3.one remains
	/// afterwards.
	/// </summary>
	private void SetGirlScale(){
		girlCharacter.transform.localScale = Vector3.one*1.2f;
		girlCharacter.transform.localScale = Vector3.one;
	}

	/// <summary>
	/// Returns to the whole-body view: body taps are re-enabled, the editing grids are hidden,
	/// painting mode ends, and the character goes back to the fixed position (-35,-50,0) at
	/// girlScale.
	/// </summary>
	public void OnDoneButtonClicked(){
		GoogleAnalytics.LogScreenView ("TattooMakingScreen");
		// If painting has started the tattoo is kept and let go, so a later Done can't delete it;
		// otherwise the unfinished tattoo is deleted and the category grids are closed.
		if (painitngStarted) {
			painitngStarted = false;			
			tattoo = null;
		}
		else {
						OnDeleteButtonClicked();
						foreach(GameObject g in tattoosCategoryGrids)
						{
							g.SetActive(false);
						}
		}
		bodyColliders[0].enabled = true;
		bodyColliders[1].enabled = true;
		bodyColliders[2].enabled = true;
		tattooGrid.SetActive (false);
		tattooColorGrid.SetActive (false);
		toolsGrid.SetActive (false);
		tattooMachinePanel.SetActive (false);
		tapPanel.SetActive (true);
		doneButton2.SetActive (true);
		Singleton<GameManager>.Instance.inPaintingMode = false;
		EmitShineParticles.Instance.EmitTheParticles ();
		girlCharacter.transform.localPosition = new Vector3(-35,-50,0);
		girlCharacter.transform.localScale = girlScale;
		girlCharacter.transform.localScale += Vector3.right*0.01f;
		girlCharacter.transform.localScale -= Vector3.right*0.01f;
	}

	/// <summary>
	/// Applies the same scale reset as the end of OnDoneButtonClicked.
	/// </summary>
	private void SetGirlScaleBackToDefault(){
		girlCharacter.transform.localScale = girlScale;
		girlCharacter.transform.localScale += Vector3.right*0.01f;
		girlCharacter.transform.localScale -= Vector3.right*0.01f;
	}

	/// <summary>
	/// Closes every category grid and hides the machine. Colouring stays disabled until the next
	/// lock.
	/// </summary>
	public void OnTattooPatternButtonClicked(){
		foreach(GameObject g in tattoosCategoryGrids)
		{
			g.SetActive(false);
		}
		tattooColorButton.isEnabled = false;
		tattooMachinePanel.SetActive (false);
	}

	/// <summary>
	/// The tattooGrids order is 0 floral, 1 animal, 2 tribal, 3 geometric, and all four category
	/// buttons work the same way. Each hides all four grids, restarts its own TweenPosition from
	/// the beginning and shows it, then stops the four button pulse tweens and resets their scale
	/// to one.
	/// </summary>
	public void OnFloralTattoosButtonClicked(){
		for (int i=0; i<4; i++) {
			tattooGrids[i].SetActive(false);
		}
		SideGrids.SetActive (true);
		// The tween is reset before the grid is activated so the slide-in replays each time
		// instead of staying at its end.
		tattooGrids [0].GetComponent<TweenPosition>().ResetToBeginning();
		tattooGrids [0].SetActive (true);
		tattooGrids [0].GetComponent<TweenPosition>().PlayForward ();
		tattooMachinePanel.SetActive (false);
		tattooColorGrid.SetActive (false);

		for(int i=0;i<4;i++)
		{
			buttonTweens[i].enabled = false;
			buttonTweens[i].transform.localScale = Vector3.one;
		}
	}
	
	public void OnAnimalTattoosButtonClicked(){
		for (int i=0; i<4; i++) {
			tattooGrids[i].SetActive(false);
		}
		SideGrids.SetActive (true);
		tattooGrids [1].GetComponent<TweenPosition>().ResetToBeginning();
		tattooGrids [1].SetActive (true);
		tattooGrids [1].GetComponent<TweenPosition>().PlayForward ();
		tattooMachinePanel.SetActive (false);
		tattooColorGrid.SetActive (false);
		for(int i=0;i<4;i++)
		{
			buttonTweens[i].enabled = false;
			buttonTweens[i].transform.localScale = Vector3.one;
		}
	}
	
	public void OnTribalTattoosButtonClicked(){
		for (int i=0; i<4; i++) {
			tattooGrids[i].SetActive(false);
		}
		SideGrids.SetActive (true);
		tattooGrids [2].GetComponent<TweenPosition>().ResetToBeginning();
		tattooGrids [2].SetActive (true);
		tattooGrids [2].GetComponent<TweenPosition>().PlayForward ();
		tattooMachinePanel.SetActive (false);
		tattooColorGrid.SetActive (false);
		for(int i=0;i<4;i++)
		{
			buttonTweens[i].enabled = false;
			buttonTweens[i].transform.localScale = Vector3.one;
		}
	}
	
	public void OnGeometricalTattoosButtonClicked(){
		for (int i=0; i<4; i++) {
			tattooGrids[i].SetActive(false);
		}
		SideGrids.SetActive (true);
		tattooGrids [3].GetComponent<TweenPosition>().ResetToBeginning();
		tattooGrids [3].SetActive (true);
		tattooGrids [3].GetComponent<TweenPosition>().PlayForward ();
		tattooMachinePanel.SetActive (false);
		tattooColorGrid.SetActive (false);
		for(int i=0;i<4;i++)
		{
			buttonTweens[i].enabled = false;
			buttonTweens[i].transform.localScale = Vector3.one;
		}
	}

	public void OnColorGridButtonClicked(){
		for (int i=0; i<4; i++) {
			tattooGrids[i].SetActive(false);
		}
		tattooAdjustGrid.SetActive (false);
	}

	public void OnTattooGridClosedClicked(){
		tattooAdjustGrid.SetActive (false);
	}

	/// <summary>
	/// The item's name is its 1-based number within the category: "3" reads list index 2 and loads
	/// BodyTattoos/&lt;category&gt;/3. A null category does nothing. An unknown category, or an
	/// item whose ValidateItem is true, opens the watch-video popup.
	/// </summary>
	public void OnTattooItemClicked(GameObject tattooClicked){
				bool shouldAppend = false;
				if(currentTattooCategory != null)
				{
						if(currentTattooCategory.Equals("AnimalsTattoos"))
						{
							itemsToUnlock = Singleton<GameManager>.Instance.animalsTattoosList;
							shouldAppend = !Singleton<GameManager>.Instance.animalsTattoosList[int.Parse(tattooClicked.name) - 1].ValidateItem();
						}
						else if(currentTattooCategory.Equals("GeometricalTattoos"))
						{
							itemsToUnlock = Singleton<GameManager>.Instance.geometricalTattoosList;
				shouldAppend = !Singleton<GameManager>.Instance.geometricalTattoosList[int.Parse(tattooClicked.name) - 1].ValidateItem();
						}
						else if(currentTattooCategory.Equals("TribalTattoos"))
						{
							itemsToUnlock = Singleton<GameManager>.Instance.tribalTattoosList;
				shouldAppend = !Singleton<GameManager>.Instance.tribalTattoosList[int.Parse(tattooClicked.name) - 1].ValidateItem();
						}
						else if(currentTattooCategory.Equals("FloralTattoos"))
						{
							itemsToUnlock = Singleton<GameManager>.Instance.floralTattoosList;
				shouldAppend = !Singleton<GameManager>.Instance.floralTattoosList[int.Parse(tattooClicked.name) - 1].ValidateItem();
						}
						else{
			shouldAppend = false;
						}

			if(shouldAppend)
			{
				// The previous tattoo is frozen before the reference is replaced, so it stays on
				// the body but can no longer be dragged or edited.
				if (tattoo != null) {
					tattoo.GetComponent<Collider> ().enabled = false;
					tattoo.GetComponent<UIDragObject> ().enabled = false;
				}
				// The parent follows the active portion. activeBodyPortion only ever holds 0, 1 or
				// 2, so tattoo is always assigned here.
				if (activeBodyPortion == 0) {
					tattoo = null;
					tattoo = NGUITools.AddChild (tattooParentUpper, tattooPrefab);
				} else if (activeBodyPortion == 1) {
					tattoo = null;
					tattoo = NGUITools.AddChild (tattooParentMiddle, tattooPrefab);
				} else if (activeBodyPortion == 2) {
					tattoo = null;
					tattoo = NGUITools.AddChild (tattooParentLower, tattooPrefab);
				}
				tattoo.name = "TattooOnBody";
				tattoo.SetActive (true);


				Singleton<GameManager>.Instance.tattooPaint.tattooObject = null;

				// Child 0 of the prefab is the surface handed to tattooPaint, and child 1 shows
				// the pattern texture.
				Singleton<GameManager>.Instance.tattooPaint.tattooObject = tattoo.transform.GetChild (0).gameObject;

				Singleton<GameManager>.Instance.tattooPaint.customPatterns [0] = Resources.Load<Texture2D> ("BodyTattoos/" + currentTattooCategory + "/" + tattooClicked.name);

				tattoo.transform.GetChild (1).GetComponent<UITexture> ().mainTexture = Singleton<GameManager>.Instance.tattooPaint.customPatterns [0];
				tattooGrid.SetActive (false);
				// tattooPaint is reinitialised only after tattooObject and customPatterns[0] have
				// been set for the new tattoo.
				Singleton<GameManager>.Instance.tattooPaint.isInitialized = true;
				Singleton<GameManager>.Instance.tattooPaint.InitializeEverything ();
				Camera.main.orthographicSize = 1f;
				tattooAdjustGrid.SetActive (true);
				// A new tattoo starts unlocked, so it can be dragged, scaled and rotated before it
				// is locked.
				OnLockCloseButtonClicked ();
				dragHint.SetActive (true);
				// DisableDragHint is called by name after 3 seconds.
				Invoke("DisableDragHint" , 3.0f);
				if(gestureShown)
				{
					gestureShown = false;
					handGesture.SetActive(true);
				}
				paintMachine.localPosition = machinePosition;
			}
			else
			{
				GameNavigationController.Instance.PushPanel(GameNavigationController.GameState.WatchVideoPopUp);
				
			}
		}
	}

	public void DisableDragHint(){
		dragHint.SetActive (false);
	}

	public void OnTattooColorClicked(GameObject colorClicked){
		// Colour objects are named by index: "2" picks tattooColors[2] for both the painter and
		// the machine slot.
		Singleton<GameManager>.Instance.tattooPaint.paintColor = tattooColors[int.Parse(colorClicked.name)];
		machineSlotColor.color = tattooColors[int.Parse(colorClicked.name)];
		tattooMachinePanel.SetActive (true);
	}
	#endregion

	#region Background Holder Functions

	public void OnBackgroundClicked(GameObject bgClicked){
		// Background names are 1-based like tattoo items: "4" checks backgroundList[3] and loads
		// Resources/Backgrounds/4. Items whose ValidateItem is true are ignored.
		if(!Singleton<GameManager>.Instance.backgroundList[int.Parse(bgClicked.name)-1].ValidateItem())
		{
			// The old texture reference is cleared and a collection is forced before the new
			// texture loads.
			bgTexture.mainTexture = null;
			System.GC.Collect();
			bgTexture.mainTexture = Resources.Load<Texture>("Backgrounds/"+bgClicked.name);
			bgsGrid.SetActive (false);
		}
	}

	#endregion

	#region Paint Machine Functions

	/// <summary>
	/// Press and release toggle tattooPaint.machinePressed, the dot indicator and the machine sound
	/// loop. Both do nothing when tattooPaint is null.
	/// </summary>
	public void OnMachinePressed(){
		if(Singleton<GameManager>.Instance.tattooPaint!=null)
		{
		Singleton<GameManager>.Instance.tattooPaint.machinePressed = true;
		machineDot.SetActive (true);
		Singleton<SoundManager>.Instance.PlayMachineSound();
		}

	}

	public void OnMachineReleased(){
		if(Singleton<GameManager>.Instance.tattooPaint!=null)
		{
		Singleton<GameManager>.Instance.tattooPaint.machinePressed = false;
		machineDot.SetActive (false);
		Singleton<SoundManager>.Instance.StopInGameLoop();
		}
	}
	#endregion

	#region Tattoo Adjust Functions

	/// <summary>
	/// Clears every reference to the tattoo, including tattooPaint's, and hides the adjust grid.
	/// With no tattoo it does nothing.
	/// </summary>
	public void OnDeleteButtonClicked(){
		if(tattoo!=null)
		{
			DestroyImmediate(tattoo);
			tattoo = null;
			Singleton<GameManager>.Instance.tattooPaint.tattooObject = null;
			tattooAdjustGrid.SetActive (false);
		}
	}

	public void OnExpandButtonClicked(){
		if (tattoo != null && !tattooLocked) {
			// Both limits are checked before the 0.1 step, so the final scale can pass them by up
			// to 0.1. Growing from 1.0 can go past 1.5.
			if (tattoo.transform.localScale.x <= 1.5f) {
				tattoo.transform.localScale += Vector3.one * 0.1f;
			}
		}
	}

	public void OnShrinkButtonClicked(){
		if (tattoo != null && !tattooLocked) {
			if (tattoo.transform.localScale.x > 0.3f) {
				tattoo.transform.localScale -= Vector3.one * 0.1f;
			}
		}
	}

	public void OnRotateLefButtonClicked(){
		if (tattoo != null && !tattooLocked) {
			// Each press turns the tattoo 15 degrees about z: left adds, right subtracts.
			tattoo.transform.localEulerAngles += Vector3.forward*15.0f;
		}
	}

	public void OnRotateRightButtonClicked(){
		if (tattoo != null && !tattooLocked) {
			tattoo.transform.localEulerAngles -= Vector3.forward*15.0f;
		}
	}

	/// <summary>
	/// Locking freezes the tattoo, enables colouring and marks painting as started, which makes
	/// Done keep the tattoo.
	/// </summary>
	public void OnLockOpenButtonClicked(){
		if (tattoo != null) {
			tattoo.GetComponent<Collider>().enabled = false;
			tattoo.GetComponent<UIDragObject>().enabled = false;
			tattooLocked = true;
			openLockObject.SetActive(false);
			closeLockObject.SetActive(true);
			tattooColorButton.isEnabled = true;
			handGesture.SetActive(false);
			painitngStarted = true;

		}
	}
	
	/// <summary>
	/// Unlocking restores dragging and editing but leaves painitngStarted and the colour button as
	/// they are.
	/// </summary>
	public void OnLockCloseButtonClicked(){
		if (tattoo != null) {
			tattoo.GetComponent<Collider>().enabled = true;
			tattoo.GetComponent<UIDragObject>().enabled = true;
			tattooLocked = false;
			openLockObject.SetActive(true);
			closeLockObject.SetActive(false);
		}
	}
	#endregion

	/// <summary>
	/// Shows the final screen with a game-over ad and hides the tools and tap guides. The body
	/// colliders are not changed.
	/// </summary>
	public void OnDoneButton2Clicked(){
		GoogleAnalytics.LogScreenView ("FinalScreen");
		Singleton<AdvertisementManager>.Instance.ShowAd (eAdsLoop.GAMEOVER);
		tapGuides[0].SetActive(false);
		tapGuides[1].SetActive(false);
		tapGuides[2].SetActive(false);
		toolsGrid.SetActive (false);
		EmitShineParticles.Instance.EmitTheParticles ();
		finalScreen.SetActive (true);
		doneButton2.SetActive (false);
	}

	#region Exit Buttons on final Panel
	/// <summary>
	/// Exit buttons are ignored while a Chartboost impression is visible. Next and Home pop back to
	/// the selection state and the main menu state respectively.
	/// </summary>
	public void OnNextCharacterButtonClicked(){
		
		if(!Chartboost.isImpressionVisible())
		{
			GameNavigationController.Instance.PopMenuToState (GameNavigationController.GameState.SelectionPanel);
		}
	}	
	public void OnHomeButtonClicked(){
		
		if(!Chartboost.isImpressionVisible())
		{
			GameNavigationController.Instance.PopMenuToState (GameNavigationController.GameState.MainMenu);
		}
	}

	public void OnShareButtonClicked(){
		
		if(!Chartboost.isImpressionVisible())
		{
			NativeShare.Instance.ShareScreenshotWithText("Hey, Checkout this awesome game, its just amazing.");
		}
	}
	#endregion

	/// <summary>
	/// Saves every item of the last clicked category through SaveDataToPrefs, then refreshes the
	/// tattoo grid overlays. It needs itemsToUnlock to have been set by an earlier
	/// OnTattooItemClicked.
	/// </summary>
	void RewardUser(){
		foreach(BaseItem item in itemsToUnlock)
		{
			item.SaveDataToPrefs();
		}
		InitializeTattoosList ();
	}

}
