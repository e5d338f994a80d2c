using UnityEngine;
using GoogleMobileAds;
using GoogleMobileAds.Api;
using GoogleMobileAds.Common;

/// <summary>
/// The AdMob banner behind the menu's banner buttons. The first ShowBanner makes and loads the one
/// banner; this class is its listener and logs each event.
/// </summary>
public class GoogleMobileAdsDemoScript : IAdListener {

	public static string BannerUnit_Id= "ca-app-pub-0000000000000000/0000000000";
	private static IGoogleMobileAdsBannerClient banner;

	public static void ShowBanner(){
		if(banner==null){
			banner = GoogleMobileAdsClientFactory.GetGoogleMobileAdsBannerClient(new GoogleMobileAdsDemoScript());
			banner.CreateBannerView(BannerUnit_Id, new AdSize(320, 50), AdPosition.Bottom);
			banner.LoadAd(new AdRequest());
		}
		banner.ShowBannerView();
	}

	// Before the first ShowBanner there is no banner to hide.
	public static void HideBanner(){
		if(banner!=null){
			banner.HideBannerView();
		}
	}

	public void FireAdLoaded(){ Debug.Log("banner loaded"); }
	public void FireAdFailedToLoad(string message){ Debug.Log("banner failed to load: " + message); }
	public void FireAdOpened(){ Debug.Log("banner opened"); }
	public void FireAdClosing(){ Debug.Log("banner closing"); }
	public void FireAdClosed(){ Debug.Log("banner closed"); }
	public void FireAdLeftApplication(){ Debug.Log("banner left application"); }
}
