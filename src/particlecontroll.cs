/*
 * Obstacle triggers tagged "o2d" or "hrdl" turn on smoke, which stays on. A "coin" trigger turns
 * on sparkles, which stopsparkles turns off 0.3 seconds later. Start turns both off first.
 */
using UnityEngine;
using System.Collections;

public class particlecontroll : MonoBehaviour {
	
	public Transform smoke,sparkle;
	
	// Use this for initialization
	void Start () {
		smoke.GetComponent<ParticleSystem> ().enableEmission = false;
		sparkle.GetComponent<ParticleSystem> ().enableEmission = false;
	}
	
	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "o2d" || other.gameObject.tag == "hrdl") 
		{
			smoke.GetComponent<ParticleSystem> ().enableEmission = true;
		}
		if (other.gameObject.name == "coin") 
		{
			sparkle.GetComponent<ParticleSystem> ().enableEmission = true;
			StartCoroutine (stopsparkles ());
		}
		
	}
	
	IEnumerator stopsparkles()
	{
		yield return new WaitForSeconds (0.3f);
		sparkle.GetComponent<ParticleSystem> ().enableEmission = false;
	}
}
