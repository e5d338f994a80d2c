using UnityEngine;

public class str : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Returns to the main menu, so the scene name must match exactly.
	/// </summary>
	public void hogm(){
		
		Application.LoadLevel ("main menu");
	}
}
