// Stand-in for Google Analytics: prints what would be logged.
using System;

public static class GoogleAnalytics {
	public static void LogScreenView(string name) => Console.WriteLine("Analytics: screen " + name);

	public static void LogEvent(string category, string action, string label, long value) =>
		Console.WriteLine($"Analytics: event {category} {action} {label} {value}");
}
