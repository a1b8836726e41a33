// Stand-in for the phone's native share sheet: prints the text it would share; no screenshot is taken.
using System;

public class NativeShare {
	public static NativeShare Instance { get; } = new NativeShare();
	public void ShareScreenshotWithText(string text) => Console.WriteLine("Share: " + text);
}
