/*
 * Menu-scene ad hub: Start initialises several ad SDKs and preloads their ads, and the public
 * methods are UI button handlers that each display one network's interstitial or banner.
 */
using UnityEngine;
using StartApp;
using UnityEngine.Advertisements;
using Facebook;

public class buttonFunctions : MonoBehaviour {
	public GameObject admobInt;
	

	void Start () {



//Heyzab//1 init//

		HeyzapAds.start( "YOUR_HEYZAP_PUBLISHER_ID_MENU",  HeyzapAds.FLAG_NO_OPTIONS );

// Adbuddz//



	
	AdBuddizBinding.SetAndroidPublisherKey(	"YOUR_ADBUDDIZ_PUBLISHER_KEY_MENU");
	AdBuddizBinding.CacheAds();
	

//unity//

		Advertisement.Initialize ("YOUR_UNITY_ADS_GAME_ID");



//StartApp//
		
		StartApp.StartAppWrapper.init();
		
		// Preloading here lets the first ShowStartAppInterstitial call display an ad without
		// waiting for a load.
		StartApp.StartAppWrapper.loadAd();


}

	
	// Update is called once per frame
	void Update () {
	
	}
	public void showHzap(){
		HZInterstitialAd.show ("default");
		print ("hzzp");
	}

	public void showadmobInt(){

		print ("interstitial");
		Instantiate(admobInt);
}
	
	public void bannerAd()
	{
		
		HZBannerAd.show (HZBannerAd.POSITION_TOP);

}
	//show adbudiz//
	public void ShowAdBuddiz(){ AdBuddizBinding.ShowAd() ;  }
	
	//show unity ads//
	public void ShowUnityADs(){
		// Show is only attempted once Unity Ads reports an ad ready; otherwise the tap does
		// nothing.
		if (Advertisement.isReady()) {
			Advertisement.Show ();
		}
	}
	
	//show star app inst//
	public void ShowStartAppInterstitial () {
		StartApp.StartAppWrapper.showAd ();
		// Loads the next ad right after showing, so a later tap has one cached.
		StartApp.StartAppWrapper.loadAd(); } 
	
		public void ShowADmobBanner(){

		GoogleMobileAdsDemoScript.ShowBanner ();

}
	
	public void HideAdmobBanner(){
		GoogleMobileAdsDemoScript.HideBanner ();
	}

}
