/*
 * Timed splash: Awake initialises ad SDKs and resets time, then Update animates a looping fill
 * image and, after eight seconds, hides both the admob object and itself.
 */
using UnityEngine;
using UnityEngine.UI;


public class imageColor : MonoBehaviour {
	public Image ima;
	public float timeme;
	public GameObject admob;
	void Awake () {

		//heyzab//1 init//
		HeyzapAds.start( "YOUR_HEYZAP_PUBLISHER_ID", HeyzapAds.FLAG_NO_OPTIONS );
		// Heyzap//2 cache//
		HZInterstitialAd.fetch("default");

		
		//Adbuddz//1 init//
		AdBuddizBinding.SetAndroidPublisherKey(	"YOUR_ADBUDDIZ_PUBLISHER_KEY");
		
		//AdBuddiz//2cache//
		AdBuddizBinding.CacheAds();


		//app lovin//1 init// 
		AppLovin.InitializeSdk();




		gameObject.SetActive (true);
		
		Time.timeScale = 1;
		timeme = 0;


	}
	
	void Start () {
		admob.SetActive (true);
	}

	void Update () {
		timeme += Time.deltaTime;
		if (timeme >= 8) {
						admob.SetActive (false);

						gameObject.SetActive (false);
				}
		// After the first second the fill grows 0.6 per second, so from empty it reaches the 0.98
		// wrap point in about 1.63 seconds and restarts at 0.
		if (timeme >= 1) {
						ima.fillAmount += 0.6f * Time.deltaTime;
				}
		if (ima.fillAmount >= 0.98f) {
						ima.fillAmount = 0;
				}
	}


}
