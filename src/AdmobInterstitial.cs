using UnityEngine;

[System.Serializable]
public class AdmobInterstitial : MonoBehaviour {
	
	private static AdmobInterstitial s_Controller= null;
	public static string InterUnit_Id= "ca-app-pub-0000000000000000/0000000000";

	static AndroidJavaObject jo;
	static int iTime;
	public bool bol_=true;
	
	void Awake(){
		s_Controller= this;
		// Created in Awake so Update can call it; ad loading starts immediately.
		jo = new AndroidJavaObject("com.example.googleplayplugin.playads");
		jo.Call("playintads",InterUnit_Id);
	}


	void Update(){
		// Polled every frame until the ad is shown; then the component removes itself, so it shows at
		// most once and each copy stops polling.
		if(jo.Call<bool>("isInterstitialLoaded")&&bol_==true){
			bol_=false;
			jo.Call("displayInterstitial");
			Destroy(this);
		}

	}
}
