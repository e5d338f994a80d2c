/*
 * Event callbacks an ad client fires as an ad loads, fails to load, opens, closes or leaves the
 * app.
 */
namespace GoogleMobileAds.Common {
    internal interface IAdListener {
        // Ad events.
        void FireAdLoaded();

        void FireAdFailedToLoad(string message);

        void FireAdOpened();

        void FireAdClosing();

        void FireAdClosed();

        void FireAdLeftApplication();
    }
}
