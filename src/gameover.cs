/*
 * Game-over button handlers that load the main menu or restart the city scene by name.
 */
using UnityEngine;

public class gameover : MonoBehaviour {

	public void gohome(){
		
		Application.LoadLevel ("main menu");
	}

	public void reset(){

		Application.LoadLevel ("city");
		
	}

	}
