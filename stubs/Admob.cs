// A plain stand-in for the AdMob plug-in: no network; it prints a line for each ad shown or removed.
using System;

namespace admob
{
	public enum AdSize { Banner }

	public enum AdPosition { TOP_CENTER }

	public class Admob
	{
		static Admob instance = new();
		bool interstitialReady;

		public static Admob Instance() => instance;
		public void initAdmob(string bannerId, string interstitialId) { }
		public void loadInterstitial() => interstitialReady = true;
		public bool isInterstitialReady() => interstitialReady;

		public void showInterstitial()
		{
			Console.WriteLine("Ad: interstitial shown");
			interstitialReady = false;
		}

		// Nothing in the game loads a rewarded video.
		public bool isRewardedVideoReady() => false;
		public void showRewardedVideo() { }
		public void showBannerRelative(AdSize size, AdPosition position, int marginY, string instanceName) => Console.WriteLine("Ad: banner shown");
		public void removeAllBanner() => Console.WriteLine("Ad: banner removed");
	}
}
