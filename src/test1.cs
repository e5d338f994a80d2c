using UnityEngine;

public class test1 : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter(Collider other){
		
		// Only objects tagged o2d are destroyed when they enter this trigger.
		if (other.gameObject.tag == "o2d") {
			
			Destroy (other.gameObject);
		}
		
	}
}
