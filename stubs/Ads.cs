// Stand-ins for the ad SDKs (Heyzap, Unity Ads, StartApp, Google Mobile Ads). No network: each ad
// is ready once it is set up or requested, and each ad shown prints one line that names it.
using System;

namespace Heyzap {
	public static class HeyzapAds {
		public const int FLAG_NO_OPTIONS = 0;
		public static void start (string publisherId, int flags) { Console.WriteLine("Heyzap started: " + publisherId); }
	}

	public static class HZInterstitialAd {
		public static void fetch () { Console.WriteLine("Heyzap interstitial fetched"); }
		public static void show () { Console.WriteLine("Heyzap interstitial shown"); }
	}
}

namespace UnityEngine.Advertisements {
	public static class Advertisement {
		static bool initialized;
		public static void Initialize (string gameId) { initialized = true; }
		public static bool IsReady () { return initialized; }
		public static void Show () { Console.WriteLine("Unity advert shown"); }
	}
}

namespace StartApp {
	public static class StartAppWrapper {
		public static void loadAd () { }
		public static void showAd () { Console.WriteLine("StartApp advert shown"); }
	}
}

namespace GoogleMobileAds.Api {
	public class CustomNativeTemplateAd { }

	public class AdRequest { }

	public class InterstitialAd {
		readonly string adUnitId;
		bool loaded;

		public InterstitialAd (string adUnitId) { this.adUnitId = adUnitId; }
		public void LoadAd (AdRequest request) { loaded = true; }
		public bool IsLoaded () { return loaded; }
		public void Show () { Console.WriteLine("AdMob interstitial shown: " + adUnitId); }
	}
}
