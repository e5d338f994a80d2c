using UnityEngine;

public class rotator : MonoBehaviour {

	// Update is called once per frame
	void Update () {
		// Spins 180 degrees per second around x, independent of frame rate.
		transform.Rotate(new Vector3(+180,0,0)*Time.deltaTime);
	}
}
