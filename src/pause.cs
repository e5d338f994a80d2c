/*
 * Gameplay pause and game-over controller: Escape toggles between pau, which freezes time and
 * shows the pause panel and an ad, and res, which restores both, while every frame gmovr checks
 * move.isdestroyed to bring up the game-over panel.
 */
using UnityEngine;
using System.Collections;

public class pause : MonoBehaviour {
	public GameObject pausepanel, pausebtn, gameoverpanel;
	public GameObject player;
	public  AudioSource myaud;
	public static bool aarif = false;
	bool adshow;
	void Start () {
		
		UnityEngine.Advertisements.Advertisement.Initialize ("YOUR_UNITY_ADS_GAME_ID_GAMEPLAY");
		myaud = player.GetComponent<AudioSource>();
		pausebtn.SetActive (true);
		pausepanel.SetActive (false);
	gameoverpanel.SetActive (false);
		Time.timeScale = 1;

	}
	void Update () {
		// Pausing is refused once the player is destroyed; resuming is not.
		if (Input.GetKeyDown(KeyCode.Escape) && aarif == false && !move.isdestroyed ){
			pau ();
		}
		else if (Input.GetKeyDown(KeyCode.Escape) && aarif == true) {
			res ();
		}
		gmovr ();
	}public void pau()
		{aarif = true;
		AdBuddizBinding.ShowAd () ;
			pausebtn.SetActive (false);
			pausepanel.SetActive (true);
				Time.timeScale = 0;
			
			
				}
				
		public void res()
				{aarif = false;
					
					pausebtn.SetActive (true);
					pausepanel.SetActive (false);
					Time.timeScale=1;
			
				}
				
				
			
			
	public void gmovr()
		{
		if (move.isdestroyed ) {
			StartCoroutine(govr());


			
				}
		}
	IEnumerator govr(){
		yield return new WaitForSeconds (2);
		// adshow limits the interstitial to one showing per instance, as gmovr starts this
		// coroutine on every frame while move.isdestroyed stays true.
		if(!adshow){
			HZInterstitialAd.show("default");
			adshow=true;
		}
		
		gameoverpanel.SetActive (true); }
			
				
	}
