using UnityEngine;

public class destroyyyyyy : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter(Collider other){

		// Only objects tagged o2d are destroyed when they enter this trigger.
		if(other.gameObject.tag=="o2d"){
			
			Destroy(other.gameObject);
			Debug.Log("worked");
		}

	}
}
