using UnityEngine;

public class water : MonoBehaviour {


	public Vector3 wpos;
	// Use this for initialization
	void Start () {
		wpos = gameObject.transform.position;
	}
	
	// Update is called once per frame
	void Update () {
		// Moves a fixed 0.3 per frame, so its speed depends on frame rate.
		wpos = wpos + new Vector3 (0f, 0f, 0.3f);
		gameObject.transform.position = wpos;
	}
}
