/*
 * Connects one C# banner to a Java banner object. Each banner call is forwarded by method name to
 * the Java object. The Java object holds this instance as its listener and calls back the private
 * on… methods by name, and those methods pass each event on to the IAdListener given to the
 * constructor.
 */
#region


using GoogleMobileAds.Api;
using GoogleMobileAds.Common;
using UnityEngine;

#endregion

namespace GoogleMobileAds.Android {
    /// <summary>
    /// Hands each banner call to the Java banner, and the Java banner's events to the listener.
    /// </summary>
    internal class AndroidBannerClient : AndroidJavaProxy, IGoogleMobileAdsBannerClient {
        private AndroidJavaObject bannerView;
        private IAdListener listener;

        public AndroidBannerClient(IAdListener listener) : base("com.google.unity.ads.UnityAdListener") {
            // Passing this makes the proxy the Java banner's listener, so its event callbacks
            // reach the methods below.
            bannerView = new AndroidJavaObject("com.google.unity.ads.Banner", this);
            this.listener = listener;
        }

        // Banner view methods.
        public void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position) {
            // The position goes over as the enum's int value and the size as two plain ints.
            bannerView.Call("create", adUnitId, adSize.Width, adSize.Height, (int)position);
        }

        public void LoadAd(AdRequest request) {
            bannerView.Call("loadAd");
        }

        public void ShowBannerView() {
            bannerView.Call("show");
        }

        public void HideBannerView() {
            bannerView.Call("hide");
        }

        public void DestroyBannerView() {
            bannerView.Call("destroy");
        }

        // Ad events, called from Java.
        void onAdLoaded() {
            listener.FireAdLoaded();
        }

        void onAdFailedToLoad(string errorReason) {
            listener.FireAdFailedToLoad(errorReason);
        }

        void onAdOpened() {
            listener.FireAdOpened();
        }

        void onAdClosed() {
            listener.FireAdClosed();
        }

        void onAdLeftApplication() {
            listener.FireAdLeftApplication();
        }
    }
}
