using UnityEngine;
using StartApp;

public class StartAppBackPlugin : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		StartAppWrapper.loadAd ();
	}
	
	// Update is called once per frame
	void Update () {
		// The back key first offers the StartApp ad; the app quits only if no ad was shown.
		if (Input.GetKeyUp (KeyCode.Escape)) {
			bool isStartAppBackShown = StartAppWrapper.onBackPressed (gameObject.name);
			if (!isStartAppBackShown) {
				exit ();
			}
		}
	}
	
	private void exit() {
		Application.Quit ();
	}
}
