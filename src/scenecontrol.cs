/*
 * Main-menu controller: Escape or NoButton toggles a quit panel that hides the menu buttons, the
 * sound buttons track a PlayerPrefs "Sound" flag that also drives AudioListener.pause, and other
 * handlers load scenes or open share and store pages.
 */
using UnityEngine;
using StartApp;
using Facebook;

public class scenecontrol : MonoBehaviour {


	public GameObject SoundonButton ;
	public GameObject SounOfButton ;
	public GameObject Quitepanel ;
	public GameObject PlayeButton ;
	public GameObject MoreButton1 ;
	public GameObject ShareButton1 ;
	bool isquite ;

	void Update () {


		// The first Escape opens the quit panel and hides every menu button, the second closes it
		// and rebuilds the buttons; isquite records which state is current.
		if (Input.GetKeyDown (KeyCode.Escape) && isquite == false) {
			isquite = true;
			Quitepanel.SetActive (true);
			PlayeButton.SetActive (false);
			MoreButton1.SetActive (false);
			ShareButton1.SetActive (false);
			SoundonButton.SetActive (false);
			SounOfButton.SetActive (false);
		}
		else if (Input.GetKeyDown (KeyCode.Escape) && isquite == true) {
			isquite = false;
			Quitepanel.SetActive (false);
			PlayeButton.SetActive (true);
			MoreButton1.SetActive (true);
			ShareButton1.SetActive (true);

			// Sound state rule, repeated in NoButton and Start: with no saved key the on button
			// shows and AudioListener.pause is left alone, 1 unpauses audio, and any other value
			// such as 0 pauses it and shows the off button.
			if(!PlayerPrefs.HasKey ("Sound")){
				SoundonButton.SetActive(true);
				SounOfButton.SetActive (false);
			}else if(PlayerPrefs.GetInt ("Sound")==1){
				AudioListener.pause=false;
				SoundonButton.SetActive(true);
				SounOfButton.SetActive(false);
				
			}else{
				AudioListener.pause=true;
				SoundonButton.SetActive(false);
				SounOfButton.SetActive(true);}
		}
	}


	public void YesButton(){
		
		Application.Quit ();
	}
	public void NoButton(){
		
		isquite = false;
		Quitepanel.SetActive (false);
		PlayeButton.SetActive (true);
		MoreButton1.SetActive (true);
		ShareButton1.SetActive (true);

		if(!PlayerPrefs.HasKey ("Sound")){
			SoundonButton.SetActive(true);
			SounOfButton.SetActive (false);
		}else if(PlayerPrefs.GetInt ("Sound")==1){
			AudioListener.pause=false;
			SoundonButton.SetActive(true);
			SounOfButton.SetActive(false);
			
		}else{
			AudioListener.pause=true;
			SoundonButton.SetActive(false);
			SounOfButton.SetActive(true);}
	}

	void Start () {

		Quitepanel.SetActive (false);
		if(!PlayerPrefs.HasKey ("Sound")){
			SoundonButton.SetActive(true);
			SounOfButton.SetActive (false);
		}else if(PlayerPrefs.GetInt ("Sound")==1){
			AudioListener.pause=false;
			SoundonButton.SetActive(true);
			SounOfButton.SetActive(false);

		}else{
			AudioListener.pause=true;
			SoundonButton.SetActive(false);
			SounOfButton.SetActive(true);}

	}
	public void loadcity(){
		// Hides the banner before leaving the menu for the city scene.
		GoogleMobileAdsDemoScript.HideBanner ();

		Application.LoadLevel ("city");
	}


	//  share function  //
	public void SharButton()
	{
		SocialNetworks.ShareURL("Share App","https://play.google.com/store/apps/details?id=com.example.game"); }


	//  more button function//
	public void MoreButton()
	{
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=Example%20Developer&hl=en");
	}


	//sound buttonfunction//

	public void SoundonFunction(){
		// Handler for the visible on button: it mutes audio, swaps to the off button and saves 0,
		// which Start reapplies as muted on the next load.
		AudioListener.pause=true;
		SoundonButton.SetActive (false);
		SounOfButton.SetActive (true);
		PlayerPrefs.SetInt ("Sound", 0);
	}
	public void SoundoffFunction(){
		// Mirror of SoundonFunction: unmutes, shows the on button and saves 1.
		AudioListener.pause=false;
		SoundonButton.SetActive (true);
		SounOfButton.SetActive (false);
		PlayerPrefs.SetInt ("Sound", 1);	}
	public void ldstr(){
		
		Application.LoadLevel ("store");
	}
}
