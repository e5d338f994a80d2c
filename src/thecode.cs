using UnityEngine;

public class thecode : MonoBehaviour {
	public Vector3 xpos;
	public GameObject player;

	// Use this for initialization
	void Start () {
	xpos = player.gameObject.transform.position;
	}
	
	// Update is called once per frame
	void Update () {
	// Only x follows the player; y and z keep the values taken in Start.
	xpos.x =player.gameObject.transform.position.x;
	
		gameObject.transform.position = xpos;
	
	}
}
