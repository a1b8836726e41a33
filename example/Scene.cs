// Stands in for the game's scene and prefabs, which are not written: it makes what the scene would hold, with the
// names the code reads. The panel prefabs sit under an inactive holder, so only the copies that
// GameNavigationController opens are live. What a handler opens starts closed; what it only closes starts open.
using UnityEngine;
using unitycoder_TattooPaint;

/// <summary>
/// Builds by hand what the scene and its prefabs would hold, with the object names that the
/// handlers receive as typed taps and the field wiring that the panels read.
/// </summary>
public static class Scene {

	/// <summary>
	/// Creates the object and hangs it under parent, or at the scene root when parent is null. Only
	/// then does it set the active flag, so components added after this call see that flag.
	/// </summary>
	static GameObject Make(string name, GameObject parent, bool active = true) {
		var gameObject = new GameObject(name);
		gameObject.transform.parent = parent?.transform;
		gameObject.SetActive(active);
		return gameObject;
	}

	/// <summary>
	/// The component is added after SetActive, so when the object or an ancestor is inactive,
	/// AddComponent skips Awake and queues no Start. Prefabs under the inactive holder therefore
	/// stay asleep until they are cloned.
	/// </summary>
	static T Make<T>(string name, GameObject parent, bool active = true) where T : Component =>
		Make(name, parent, active).AddComponent<T>();

	/// Items named "1" to count, each with a lock icon as child 0.
	static GameObject[] Items(GameObject grid, int count) {
		var items = new GameObject[count];
		for (int i = 0; i < count; i++) {
			// These names are the strings a typed tap hands to a handler, so "OnTattooItemClicked
			// 3" arrives with an object named "3", the third item. The lock icon is made right
			// after, which makes it child 0.
			items[i] = Make((i + 1).ToString(), grid);
			Make("Lock", items[i]);
		}
		return items;
	}

	public static GameNavigationController Build() {
		// Tagged GameManager so a lookup by tag finds it. It sits outside the prefab holder, so
		// its components wake at once.
		var manager = new GameObject("GameManager") { tag = "GameManager" };
		manager.AddComponent<GameManager>().tattooPaint = manager.AddComponent<TattooPaint>();
		// Made in the scene so that Singleton.Instance finds this one. Otherwise Instance would
		// make a bare SoundManager whose AudioSource fields are null.
		var sound = Make<SoundManager>("SoundManager", null);
		sound.buttonClickSound = Make<AudioSource>("ButtonClick", sound.gameObject);
		sound.machineSound = Make<AudioSource>("Machine", sound.gameObject);
		// Its Start, run in the first frame, hooks the rewarded-video event and caches a video,
		// which the Chartboost stub makes ready at once.
		Make<AdvertisementManager>("AdvertisementManager", null);
		var shine = Make<EmitShineParticles>("ShineParticles", null);
		shine.shineParticles = shine.gameObject.AddComponent<ParticleSystem>();

		// Inactive, so nothing added under it wakes. Instantiate copies are made without a parent
		// and wake outside it.
		GameObject prefabs = Make("Prefabs", null, false);
		var navigation = Make<GameNavigationController>("UI Root", null);
		// The order must follow GameNavigationController.GameState, because PushPanel indexes this
		// array by the state's number: MainMenu is 0, TattooMakerPanel 2 and TryLaterVideoPopUp 7.
		navigation.panels = new[] {
			MainMenu(prefabs), Selection(prefabs), Editor(prefabs), Make<StorePanel>("StorePanel", prefabs).gameObject,
			Rate(prefabs), Make<PrivacyPolicyPanel>("PrivacyPolicyPanel", prefabs).gameObject,
			Make<WatchVideoPopup>("WatchVideoPopup", prefabs).gameObject, Make<TryLaterVideoPopup>("TryLaterVideoPopup", prefabs).gameObject
		};
		return navigation;
	}

	static GameObject MainMenu(GameObject prefabs) {
		var panel = Make<MainMenuPanel>("MainMenuPanel", prefabs);
		panel.soundOn = Make("SoundOn", panel.gameObject);
		panel.soundOff = Make("SoundOff", panel.gameObject);
		return panel.gameObject;
	}

	/// <summary>
	/// Three characters named "0" to "2", each with a lock child. Only "0" starts active.
	/// </summary>
	static GameObject Selection(GameObject prefabs) {
		var panel = Make<SelectionScreenPanel>("SelectionScreenPanel", prefabs);
		panel.girls = new GameObject[3];
		for (int i = 0; i < 3; i++) {
			panel.girls[i] = Make(i.ToString(), panel.gameObject, i == 0);
			Make("Lock", panel.girls[i]);
		}
		return panel.gameObject;
	}

	static GameObject Rate(GameObject prefabs) {
		var panel = Make<RateScript>("RateScript", prefabs);
		panel.emptyStar = new Texture2D { name = "EmptyStar" };
		panel.fullStar = new Texture2D { name = "FullStar" };
		panel.starsRoot = Make("Stars", panel.gameObject);
		for (int i = 1; i <= 5; i++) Make<UITexture>(i.ToString(), panel.starsRoot).mainTexture = panel.emptyStar;
		return panel.gameObject;
	}

	/// <summary>
	/// Every field points at objects inside the prefab. Instantiate repoints them, arrays included,
	/// at the matching objects in the clone, so an opened editor works on its own copies.
	/// </summary>
	static GameObject Editor(GameObject prefabs) {
		var panel = Make<TattooMakingPanel>("TattooMakingPanel", prefabs);
		GameObject root = panel.gameObject;
		panel.bgTexture = Make<UITexture>("Background", root);
		panel.bgsGrid = Make("BackgroundsGrid", root);
		panel.backgroundsList = Items(panel.bgsGrid, 6);

		GameObject girl = panel.girlCharacter = Make("Girl", root);
		girl.AddComponent<UIPanel>();
		panel.girlTexture = Make<UITexture>("GirlTexture", girl);
		panel.girlPositions = new[] { new Vector3(-35, -150, 0), new Vector3(-35, 0, 0), new Vector3(-35, 150, 0) };
		panel.girlScale = Vector3.one;
		panel.characterUnderGarments = new[] { Make("UnderGarment0", girl, false), Make("UnderGarment1", girl, false), Make("UnderGarment2", girl, false) };
		// These object names are what OnGirlBodyClicked is tapped with, for the upper, middle and
		// lower body areas.
		panel.bodyColliders = new[] {
			Make<BoxCollider>("UpperTattooContainer", girl), Make<BoxCollider>("MiddleTattooContainer", girl), Make<BoxCollider>("LowerTattooContainer", girl)
		};
		panel.tattooParentUpper = Make("UpperTattoos", girl);
		panel.tattooParentMiddle = Make("MiddleTattoos", girl);
		panel.tattooParentLower = Make("LowerTattoos", girl);
		panel.tapGuides = new[] { Make("UpperTapGuide", girl), Make("MiddleTapGuide", girl), Make("LowerTapGuide", girl) };
		panel.tapPanel = Make("TapPanel", root, false);

		panel.toolsGrid = Make("ToolsGrid", root, false);
		panel.tattooColorButton = Make<UIButton>("ColorButton", panel.toolsGrid);
		panel.tattooGrid = Make("TattooGrid", panel.toolsGrid);
		panel.buttonTweens = new[] {
			Make<TweenScale>("FloralButton", panel.tattooGrid), Make<TweenScale>("AnimalButton", panel.tattooGrid),
			Make<TweenScale>("TribalButton", panel.tattooGrid), Make<TweenScale>("GeometricButton", panel.tattooGrid)
		};
		panel.SideGrids = Make("SideGrids", root, false);
		// The category names double as the argument of SetCurrentTattooCategory. Index i of this
		// array, of tattooGrids and of the four item arrays below refers to the same category,
		// Floral first.
		string[] categories = { "FloralTattoos", "AnimalsTattoos", "TribalTattoos", "GeometricalTattoos" };
		panel.tattooGrids = new GameObject[4];
		for (int i = 0; i < 4; i++) {
			// Each grid starts hidden, with its tween's start 300 to the right and its end left at
			// zero.
			var tween = Make<TweenPosition>(categories[i], panel.SideGrids, false);
			tween.from = new Vector3(300, 0, 0);
			panel.tattooGrids[i] = tween.gameObject;
		}
		// Both fields share one array here, but Instantiate clones an array per field. In an
		// opened editor the two fields therefore hold separate arrays with the same copied grids.
		panel.tattoosCategoryGrids = panel.tattooGrids;
		panel.floralTattoosInGrid = Items(panel.tattooGrids[0], 12);
		panel.animalTattoosInGrid = Items(panel.tattooGrids[1], 12);
		panel.tribalTattoosInGrid = Items(panel.tattooGrids[2], 12);
		panel.geometricalTattoosInGrid = Items(panel.tattooGrids[3], 12);
		panel.tattooColorGrid = Make("ColorGrid", panel.SideGrids);
		panel.tattooColors = new[] { new Color(0, 0, 0), new Color(1, 0, 0), new Color(0, 0, 1), new Color(0, 0.5f, 0) };

		panel.tattooAdjustGrid = Make("AdjustGrid", root, false);
		panel.openLockObject = Make("LockOpen", panel.tattooAdjustGrid, false);
		panel.closeLockObject = Make("LockClosed", panel.tattooAdjustGrid, false);
		panel.tattooMachinePanel = Make("MachinePanel", root, false);
		panel.machineSlotColor = Make<UITexture>("MachineSlot", panel.tattooMachinePanel);
		panel.machineDot = Make("MachineDot", panel.tattooMachinePanel, false);
		panel.paintMachine = Make("PaintMachine", panel.tattooMachinePanel).transform;
		panel.machinePosition = new Vector3(200, 0, 0);
		panel.dragHint = Make("DragHint", root, false);
		panel.handGesture = Make("HandGesture", root, false);
		panel.doneButton2 = Make("DoneButton2", root, false);
		panel.finalScreen = Make("FinalScreen", root, false);

		// Inactive template for a placed tattoo: child 0 is Surface and child 1 is the Pattern
		// texture, the order the tests read back.
		panel.tattooPrefab = Make("TattooPrefab", root, false);
		panel.tattooPrefab.AddComponent<BoxCollider>();
		panel.tattooPrefab.AddComponent<UIDragObject>();
		Make("Surface", panel.tattooPrefab);
		Make<UITexture>("Pattern", panel.tattooPrefab);
		return root;
	}
}
