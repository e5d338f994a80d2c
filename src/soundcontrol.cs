/*
 * Plays sparkle and hit sounds on coin and obstacle triggers. It also controls the acc sound,
 * which starts 0.5 s after Start and stops on a crash or a pause. con marks a stop caused by
 * pause, so acc resumes only once when the pause clears.
 */
using UnityEngine;
using System.Collections;

public class soundcontrol : MonoBehaviour {

	public AudioSource sparkle,hit,acc;

	public int con;
	// Use this for initialization
	void Start () {
		con = 1;
		StartCoroutine (startacc ());
	}
	
	// Update is called once per frame
	void Update () {
		if (move.isdestroyed==true)
		{
			acc.Stop ();
		}
		if (pause.aarif == true) {
			acc.Stop ();
			con = 0;
		}
		if (pause.aarif == false && con == 0) {
			acc.Play ();
			con = 1;
		}
	}
	void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.name=="coin")
		{
			sparkle.Play();
			Debug.Log("played");

		}
		if(other.gameObject.tag=="o2d"||other.gameObject.tag=="hrdl")
		{
			hit.Play ();
		}
	}
	IEnumerator startacc()
	{
		yield return new WaitForSeconds (0.5f);
		acc.Play ();
	}

}
