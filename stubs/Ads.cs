// Stand-ins for the ad and share SDKs: Heyzap, AdBuddiz, AppLovin, StartApp, Unity Ads and the
// share plugin. No ad service is rebuilt: each logs through Debug.Log what it is asked.
using UnityEngine;

public static class HeyzapAds {
	public const int FLAG_NO_OPTIONS = 0;
	public static void start(string publisherId, int flags) { Debug.Log("Heyzap start " + publisherId); }
}

public static class HZInterstitialAd {
	public static void fetch(string tag) { Debug.Log("Heyzap interstitial fetch " + tag); }
	public static void show(string tag) { Debug.Log("Heyzap interstitial show " + tag); }
}

public static class HZBannerAd {
	public const string POSITION_TOP = "top";
	public static void show(string position) { Debug.Log("Heyzap banner show " + position); }
}

public static class AdBuddizBinding {
	public static void SetAndroidPublisherKey(string key) { Debug.Log("AdBuddiz key " + key); }
	public static void CacheAds() { Debug.Log("AdBuddiz cache ads"); }
	public static void ShowAd() { Debug.Log("AdBuddiz show ad"); }
}

public static class AppLovin {
	public static void InitializeSdk() { Debug.Log("AppLovin initialize"); }
}

namespace StartApp {
	/// <summary>
	/// An ad is loaded by loadAd and used up when it is shown.
	/// </summary>
	public static class StartAppWrapper {
		static bool loaded;
		public static void init() { Debug.Log("StartApp init"); }
		public static void loadAd() { Debug.Log("StartApp load ad"); loaded = true; }
		public static void showAd() { Debug.Log("StartApp show ad"); loaded = false; }
		public static bool onBackPressed(string name) {
			if (!loaded) return false;
			Debug.Log("StartApp back ad for " + name);
			showAd();
			return true;
		}
	}
}

namespace UnityEngine.Advertisements {
	public static class Advertisement {
		public static bool isInitialized;
		public static void Initialize(string gameId) { Debug.Log("Unity Ads initialize " + gameId); isInitialized = true; }
		public static bool isReady() { return isInitialized; }
		public static void Show() { Debug.Log("Unity Ads show"); }
	}
}

namespace Facebook {
	public static class SocialNetworks {
		public static void ShareURL(string title, string url) { Debug.Log("share " + title + ": " + url); }
	}
}
