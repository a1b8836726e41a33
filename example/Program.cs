// The start: plays Unity's part. It builds the scene, runs a frame, then takes a user's typed taps a line at a time:
// "<handler> [<name>]" taps the top panel's handler with an object of that name, "wait <seconds>" lets game time
// pass, "look" prints the top panel as text. After each line it runs a frame and prints the open panels.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Program {

	static GameNavigationController navigation;

	public static void Main() {
		Start();
		string line;
		while ((line = Console.ReadLine()) != null) Type(line);
	}

	public static void Start() {
		Host.Clear();
		navigation = Scene.Build();
		Frame(0);
	}

	public static BasePanel Top => navigation.transform.GetChild(navigation.transform.childCount - 1).GetComponent<BasePanel>();

	public static void Type(string line) {
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) return;
		float seconds = 0;
		if (words[0] == "wait") seconds = float.Parse(words[1], CultureInfo.InvariantCulture);
		else if (words[0] == "look") Look(Top.transform, 0);
		else Tap(words[0], words.Length > 1 ? words[1] : "");
		Frame(seconds);
	}

	/// Calls the handler as NGUI does, handing it the tapped object.
	static void Tap(string handler, string name) {
		BasePanel panel = Top;
		MethodInfo method = panel.GetType().GetMethod(handler);
		if (method == null) {
			Console.WriteLine(panel.name + " has no " + handler);
			return;
		}
		var button = new GameObject(name);
		method.Invoke(panel, BindingFlags.DoNotWrapExceptions, null, method.GetParameters().Length == 0 ? null : new object[] { button }, null);
		UnityEngine.Object.Destroy(button);
	}

	static void Frame(float seconds) {
		Host.Frame(seconds);
		Console.WriteLine("Panels: " + string.Join(" > ", navigation.transform.Cast<Transform>().Select(panel => panel.name)));
	}

	static void Look(Transform transform, int depth) {
		if (!transform.gameObject.activeSelf) return;
		string line = new string(' ', depth * 2) + transform.name;
		UITexture texture = transform.GetComponent<UITexture>();
		if (texture != null) line += " texture " + (texture.mainTexture?.name ?? "none") + " colour " + texture.color;
		if (transform.localScale.ToString() != Vector3.one.ToString()) line += " scale " + transform.localScale;
		if (transform.localEulerAngles.z != 0) line += " rotation " + transform.localEulerAngles.z;
		Console.WriteLine(line);
		foreach (Transform child in transform) Look(child, depth + 1);
	}
}
