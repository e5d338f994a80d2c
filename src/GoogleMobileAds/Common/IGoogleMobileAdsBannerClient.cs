/*
 * Banner client contract: create a view for an ad unit, size and position, then load requests into
 * it, show, hide or destroy it.
 */
#region


using GoogleMobileAds.Api;

#endregion

namespace GoogleMobileAds.Common {
    internal interface IGoogleMobileAdsBannerClient {
        // Banner view methods.
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        void LoadAd(AdRequest request);

        void ShowBannerView();

        void HideBannerView();

        void DestroyBannerView();
    }
}
