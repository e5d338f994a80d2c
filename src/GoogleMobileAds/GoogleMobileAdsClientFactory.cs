/*
 * Hands out banner ad clients, always an AndroidBannerClient wrapping the given listener, whatever
 * platform the build runs on.
 */
using GoogleMobileAds.Api;
using UnityEngine;
using GoogleMobileAds.Android;

namespace GoogleMobileAds
{
    using Common;

    internal class GoogleMobileAdsClientFactory
    {
        internal static IGoogleMobileAdsBannerClient
                GetGoogleMobileAdsBannerClient(IAdListener listener)
        
            {
                return new AndroidBannerClient(listener);
            }
    }
}
