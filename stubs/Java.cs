// Stand-ins for the Java side of the two Android ad plugins, named as the Java classes so that
// AndroidJavaObject finds them. No ad is fetched: each logs what it is asked.
using UnityEngine;

namespace com.example.googleplayplugin {
	/// <summary>
	/// The interstitial plugin: an ad is loaded at once and used up when it is shown.
	/// </summary>
	public class playads {
		bool loaded;
		public void playintads(string unitId) { Debug.Log("AdMob interstitial load " + unitId); loaded = true; }
		public bool isInterstitialLoaded() { return loaded; }
		public void displayInterstitial() { Debug.Log("AdMob interstitial show"); loaded = false; }
	}
}

namespace com.google.unity.ads {
	/// <summary>
	/// The banner view; it tells its C# listener proxy when an ad has loaded.
	/// </summary>
	public class Banner {
		AndroidJavaProxy listener;
		public Banner(AndroidJavaProxy listener) { this.listener = listener; }
		public void create(string unitId, int width, int height, int position) { Debug.Log("AdMob banner create " + unitId + " " + width + "x" + height + " at " + position); }
		public void loadAd() { Debug.Log("AdMob banner load"); listener.Invoke("onAdLoaded"); }
		public void show() { Debug.Log("AdMob banner show"); }
		public void hide() { Debug.Log("AdMob banner hide"); }
		public void destroy() { Debug.Log("AdMob banner destroy"); }
	}
}
