// Stand-in for the Chartboost ads SDK. No ad network is here: caching makes an ad ready at once, showing prints
// what is shown, and a rewarded video is used up when shown and reports its completion. No view stays on screen.
using System;
using System.Collections.Generic;

namespace ChartboostSDK {
	public class CBLocation {
		public static readonly CBLocation Default = new CBLocation("Default");
		public static readonly CBLocation MainMenu = new CBLocation("Main Menu");
		public static readonly CBLocation GameOver = new CBLocation("Game Over");
		readonly string name;
		CBLocation(string name) => this.name = name;
		public override string ToString() => name;
	}

	public static class Chartboost {
		static readonly HashSet<CBLocation> moreApps = new HashSet<CBLocation>();
		static readonly HashSet<CBLocation> rewardedVideos = new HashSet<CBLocation>();

		public static event Action<CBLocation> didCompleteRewardedVideo;

		public static bool hasMoreApps(CBLocation location) => moreApps.Contains(location);
		public static void cacheMoreApps(CBLocation location) => moreApps.Add(location);
		public static void showMoreApps(CBLocation location) => Console.WriteLine("Ad: more apps at " + location);

		public static bool hasRewardedVideo(CBLocation location) => rewardedVideos.Contains(location);
		public static void cacheRewardedVideo(CBLocation location) => rewardedVideos.Add(location);

		public static void showRewardedVideo(CBLocation location) {
			if (rewardedVideos.Remove(location)) {
				Console.WriteLine("Ad: rewarded video at " + location);
				didCompleteRewardedVideo?.Invoke(location);
			}
		}

		public static void showInterstitial(CBLocation location) => Console.WriteLine("Ad: interstitial at " + location);
		public static bool isImpressionVisible() => false;
		public static bool isAnyViewVisible() => false;
	}
}
