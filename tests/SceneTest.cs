using System;
using System.IO;
using System.Linq;
using UnityEngine;

/// <summary>
/// Starts each test from an empty scene and PlayerPrefs as the host starts, and types taps as a user would.
/// </summary>
public abstract class SceneTest : IDisposable {

	readonly TextWriter console = Console.Out;
	readonly StringWriter output = new StringWriter ();

	protected SceneTest() {
		PlayerPrefs.DeleteAll ();
		AudioListener.volume = 1;
		Time.timeScale = 1;
		Console.SetOut (output);
		Program.Start ();
	}

	public void Dispose() => Console.SetOut (console);

	/// <summary>
	/// Types the lines into the host and gives what they printed.
	/// </summary>
	protected string Type(params string[] lines) {
		output.GetStringBuilder ().Clear ();
		foreach (string line in lines) Program.Type (line);
		return output.ToString ();
	}

	protected static GameManager Manager => Singleton<GameManager>.Instance;

	protected TattooMakingPanel OpenEditor(int character) {
		Type ("OnPlayButtonClicked", "OnCharacterClicked " + character);
		return (TattooMakingPanel)Program.Top;
	}

	protected static bool LockShown(GameObject item) => item.transform.GetChild (0).gameObject.activeSelf;

	protected static Transform[] Tattoos(GameObject parent) => parent.transform.Cast<Transform> ().ToArray ();
}
