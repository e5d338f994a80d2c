/*
 * Drives a runner-style player by keeping its position and rotation in playerpos and angl, which
 * Update writes onto the transform every frame, so other code must change these fields rather than
 * the transform. Each frame the player moves forward by xa, along +x or, once horizontal is set by
 * a "rot" trigger, along -z, and xa grows with the time kept in za. Lane-shift requests from
 * righttrue and lefttrue are applied as short nudges. Trigger callbacks snap the player to lane
 * planes, set lane limiters, start jumps, activate AI cars and end the run on obstacles. Movement
 * halts while isdestroyed or pause.aarif is set.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;

public class move : MonoBehaviour {

	private Animator anim;
	/// <summary>
	/// Update copies these onto the transform each frame, so any other change to the transform is
	/// overwritten on the next frame.
	/// </summary>
	public Vector3 playerpos,angl;
	/// <summary>
	/// Static so other scripts such as soundcontrol can read it; Start resets it because static
	/// values survive a scene reload.
	/// </summary>
	public static bool isdestroyed;
	public Text countText,Wintext,MyScore,MyHighScore;
	private int count;
	public bool limitturn;
	public bool leftlimiter,rightlimiter;
	public GameObject track1;
	public GameObject track2;
	public GameObject track3;
	/// <summary>
	/// horizontal is true between a "rot" trigger and a "newrot" trigger and selects the axis used
	/// for forward motion and lane shifts.
	/// </summary>
	public bool nextturn,horizontal;
	/// <summary>
	/// Index of the next prefab doit spawns from tracks, cycling through 0 to 4.
	/// </summary>
	public int flag;
	public GameObject player;
	public Vector3 cpos;
	public GameObject[] aicars,planes;
	public bool jumped;
	public static bool turned;
	/// <summary>
	/// Counts Updates since the last lane-shift request; righttrue and lefttrue reset it to 0.
	/// </summary>
	private int i;
	public bool right,hright,left,hleft;

	/// <summary>
	/// xa is forward distance per frame; za adds up seconds since Start and sets xa's speed steps.
	/// </summary>
	public float xa, za;

	private void Start () 
	{

		xa = 0.1f;
		za = 0f;

		limitturn = false;


		// newpos starts at the placed track's position and moves by offst each time doit spawns a
		// segment.
		tpos = track.gameObject.transform.position;
		newpos = tpos;
		offst = new Vector3 (90.6f, 0f, -51.776f);

		right = false;
		hright = false;

		left = false;
		hleft = false;
		flag = 0;
		cpos = new Vector3(-4.5f,0f,-2.5f);
		horizontal = false;
		leftlimiter = false;
		rightlimiter = false;
		count = 0;
		setcounttext ();
		isdestroyed = false;
		anim = player.gameObject.GetComponent<Animator>();
		transform.localEulerAngles = new Vector3(0f,270f,0f);
		angl = transform.localEulerAngles;
		transform.position = new Vector3(-4.5f,0.1f,0.5f);
		playerpos = transform.position;
		// Starts the player on the z of planes[3], so planes needs at least four entries.
		playerpos.z = planes [3].gameObject.transform.position.z;
	}
	
	// Update is called once per frame
	private void Update () 
	{
		za = za + Time.deltaTime;


		//hi score
		if (PlayerPrefs.GetInt ("Score") <= count) 
		{
			PlayerPrefs.SetInt ("Score", count);
		}
		MyHighScore.text = "High Score : " + PlayerPrefs.GetInt("Score").ToString("F0");


		//score
		MyScore.text = "Your Score : " + count.ToString ("00");


		turned = horizontal;
		transform.position = playerpos;
		transform.localEulerAngles = angl;


		if (isdestroyed == false && pause.aarif == false) {
			movevertical ();
			movehorizontal ();
		}


		// Each active flag moves 0.2 per frame. After a request sets i to 0, the nudge runs in
		// five Updates, and the flags are cleared in the Update where i reaches 5, after its move:
		// 5 × 0.2 = 1.0, one lane.
		if (right == true) {
			playerpos = playerpos + new Vector3 (0f, 0f, -0.2f);
		}
		if (hright == true) {
			playerpos = playerpos + new Vector3 (-0.2f, 0f, 0f);
		}
		if (left == true) {
			playerpos = playerpos + new Vector3 (0f, 0f, 0.2f);
		}
		if (hleft == true) {
			playerpos = playerpos + new Vector3 (0.2f, 0f, 0f);
		}

		i = i + 1;

		if (i == 5) {


			right = false;
			hright = false;

			left = false;
			hleft = false;
			Debug.Log (playerpos);
		}

		// Checked in rising order so the latest threshold wins: 0.13 after 30 s, 0.16 after 45 s,
		// 0.19 after 60 s.
		if (za > 30f) 
		{
			xa = 0.13f;

		}
		if (za > 45f) 
		{
			xa = 0.16f;

		}
		if (za > 60f) 
		{
			xa = 0.19f;
		}


	}


	/// <summary>
	/// Every check is a separate if, so one collider can match both a name and a tag test.
	/// </summary>
	void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.name=="ramp1")
		{
			jumpup ();
		}
		if(other.gameObject.tag=="rot")
		{
			rotate ();
		}
		if(other.gameObject.tag=="hrdl")
		{
			destroyed();
		}
		if (other.gameObject.CompareTag ("pickup")) 
		{
			other.gameObject.SetActive(false);
			count=count+1;
			setcounttext();
		}
		if (other.gameObject.tag == "newrot") 
		{
			rotateagain ();
		}
		if (other.gameObject.tag == "llimit") 
		{
			leftlimiter = true;
		}
		if (other.gameObject.tag == "rlimit") 
		{
			rightlimiter = true;
		}
		// Lane planes snap the cross-track coordinate to the plane's centre: z for Plane00–03 and
		// Plane8–11, x for Plane4–7.
		if (other.gameObject.name == "Plane00") 
		{
			playerpos.z = other.gameObject.transform.position.z;
		}
		if (other.gameObject.name == "Plane00") 
		{
			playerpos.z = other.gameObject.transform.position.z;
		}
		if (other.gameObject.name == "Plane01") 
		{
			playerpos.z = other.gameObject.transform.position.z;
		}
		if (other.gameObject.name == "Plane02") 
		{
			playerpos.z = other.gameObject.transform.position.z;
		}
		if (other.gameObject.name == "Plane03") 
		{
			playerpos.z = other.gameObject.transform.position.z;
		}
		if (other.gameObject.name == "Plane7") 
		{
			playerpos.x = other.gameObject.transform.position.x;
		}
		if (other.gameObject.name == "Plane6") 
		{
			playerpos.x = other.gameObject.transform.position.x;
		}
		if (other.gameObject.name == "Plane5") 
		{
			playerpos.x = other.gameObject.transform.position.x;
		}
		if (other.gameObject.name == "Plane4") 
		{
			playerpos.x = other.gameObject.transform.position.x;
		}
		if (other.gameObject.name == "Plane8") 
		{
			playerpos.z = other.gameObject.transform.position.z;
		}
		if (other.gameObject.name == "Plane9") 
		{
			playerpos.z = other.gameObject.transform.position.z;
		}
		if (other.gameObject.name == "Plane10") 
		{
			playerpos.z = other.gameObject.transform.position.z;
		}
		if (other.gameObject.name == "Plane11") 
		{
			playerpos.z = other.gameObject.transform.position.z;
		}


		//turnlimiter
		if (other.gameObject.name == "turnlimiter") {
			limitturn = true;
		}
		// Each ai tag activates the matching pre-placed car, so aicars needs at least ten entries.
		if (other.gameObject.tag == "ai1") {

			aicars [0].SetActive (true);
			Debug.Log ("ai1");
		}
		if (other.gameObject.tag == "ai2") {

			aicars [1].SetActive (true);
		}
		if (other.gameObject.tag == "ai3") {

			aicars [2].SetActive (true);
			Debug.Log ("ai3");
		}
		if (other.gameObject.tag == "ai4") {

			aicars [3].SetActive (true);
		}
		if (other.gameObject.tag == "ai5") {

			aicars [4].SetActive (true);
		}
		if (other.gameObject.tag == "ai6") {

			aicars [5].SetActive (true);
		}
		if (other.gameObject.tag == "ai7") {

			aicars [6].SetActive (true);
		}
		if (other.gameObject.tag == "ai8") {

			aicars [7].SetActive (true);
		}
		if (other.gameObject.tag == "ai9") {

			aicars [8].SetActive (true);
		}
		if (other.gameObject.tag == "ai10") {

			aicars [9].SetActive (true);
		}


	}
	void OnTriggerExit(Collider other)
	{
		// Leaving ramp2 lands the jump; jumpdown lowers y only if jumpup set jumped.
		if(other.gameObject.name=="ramp2")
		{
			anim.SetTrigger("jumpdd");
			jumpdown ();
		}
		if (other.gameObject.tag == "llimit") 
		{
			leftlimiter = false;
		}
		if (other.gameObject.tag == "rlimit") 
		{
			rightlimiter = false;
		}

		if (other.gameObject.name == "turnlimiter") {
			limitturn = false;
		}
		if (other.gameObject.tag == "o2d") {
			destroyed ();
		}
	

	}
	/// <summary>
	/// Moves a whole unit at once. In horizontal mode the move is blocked by rightlimiter, not
	/// leftlimiter.
	/// </summary>
	public void turnleft()
	{
		if (horizontal == false && leftlimiter==false ) 
		{
			playerpos = playerpos + new Vector3 (0f, 0f, 1f);
			anim.SetTrigger ("laneleft");
		}
		if (horizontal == true && rightlimiter==false ) 
		{
			playerpos = playerpos + new Vector3 (1f, 0f, 0f);
			anim.SetTrigger ("afterturnleft");
		}
	}
	/// <summary>
	/// Along x the shift waits 0.3 s in checkanim before moving the player.
	/// </summary>
	public void turnright()
	{
			
		if (horizontal == false && rightlimiter==false) 
		{
			anim.SetTrigger("laneright");
			StartCoroutine (checkanim ());
		}
		if (horizontal == true && leftlimiter==false) 
		{
			playerpos = playerpos + new Vector3(-1f,0f,0f);
			anim.SetTrigger("afterturnright");
		}
	}
	IEnumerator checkanim()
	{
		yield return new WaitForSeconds (0.3f);
		// Ten steps of -0.1 in the same frame add up to about -1.0 on z.
		playerpos = playerpos + new Vector3 (0f, 0f, -0.1f);
		playerpos = playerpos + new Vector3 (0f, 0f, -0.1f);
		playerpos = playerpos + new Vector3 (0f, 0f, -0.1f);
		playerpos = playerpos + new Vector3 (0f, 0f, -0.1f);
		playerpos = playerpos + new Vector3 (0f, 0f, -0.1f);
		playerpos = playerpos + new Vector3 (0f, 0f, -0.1f);
		playerpos = playerpos + new Vector3 (0f, 0f, -0.1f);
		playerpos = playerpos + new Vector3 (0f, 0f, -0.1f);
		playerpos = playerpos + new Vector3 (0f, 0f, -0.1f);
		playerpos = playerpos + new Vector3 (0f, 0f, -0.1f);
	}
	public void insai()
	{
		// Needs at least two entries in aicars.
		Instantiate (aicars[0], new Vector3(23.59f,-0.08f,0.5f), Quaternion.Euler (0f, 90f, 0f));
		Instantiate (aicars[1], new Vector3(22.07f,0f,-9.21f), Quaternion.Euler (0f, 90f, 0f));
	}
	public void jumpup()
	{
		anim.SetTrigger ("jumpu");
		playerpos.y = 0.7f;
		jumped = true;
	}
	public void jumpdown()
	{
		if (jumped==true) 
		{
			playerpos.y = 0f;
		}
		jumped = false;
	}
	/// <summary>
	/// Along x, shifts -1 on z unless z is exactly -1.5. Once yaw is 360, shifts -1 on x while x is
	/// above 21.
	/// </summary>
	public void turnright2()
	{
		if (playerpos.z != -1.5f && angl.y != 360f) 
		{
			playerpos = playerpos + new Vector3(0f,0f,-1f);
			anim.SetTrigger("laneright");
		}
		if (angl.y == 360f && playerpos.x > 21f) 
		{
			playerpos = playerpos + new Vector3(-1f,0f,0f);
			anim.SetTrigger("afterturnright");
		}
	}

	public void destroyed()
	{
		anim.SetTrigger("hitobstacle");
		isdestroyed = true;
		// Setting isdestroyed stops forward motion and new lane requests; the player also drops
		// 0.2.
		playerpos = playerpos + new Vector3(0f,-0.2f,0f);

	}
	/// <summary>
	/// From the starting yaw of 270 this adds 90 to reach 360 and switches to -z motion; the guard
	/// stops a second turn until rotateagain.
	/// </summary>
	public void rotate()
	{
		if (angl.y != 360f && horizontal==false) 
		{
			angl = angl + new Vector3 (0f, 90f, 0f);
			nextturn = true;

			anim.SetTrigger ("isTurn");
			nextturn = true;
			horizontal = true;
		}
	}
	public void rotateagain()
	{
		if (horizontal == true) 
		{
			// Applies -90 once, undoing the +90 from rotate.
			angl = angl + new Vector3 (0f, -90f, 0f);
			anim.SetTrigger ("turnstraight");
			nextturn = false;
			horizontal = false;
		}
	}
	/// <summary>
	/// Only one of movevertical and movehorizontal moves the player, as chosen by horizontal.
	/// </summary>
	public void movevertical()
	{
		if (horizontal == false) 
		{
			playerpos = playerpos + new Vector3 (xa, 0f, 0f);
		}
	}
	public void movehorizontal()
	{
		if (horizontal == true) 
		{
			playerpos = playerpos + new Vector3 (0f, 0f, -xa);
		}
	}
	public void setcounttext()
	{
		countText.text = "Score: " + count.ToString ();
	}
	
	/// <summary>
	/// Copies the player's along-track coordinate into cpos: z when horizontal, x otherwise.
	/// </summary>
	public void takeclone()
	{
		if (horizontal == true) 
		{
			cpos.z = playerpos.z;
		}
		if (horizontal == false) 
		{
			cpos.x = playerpos.x;
		}
		
	}

	/// <summary>
	/// Ignored inside the turnlimiter zone, after a crash or at the limiter; setting i to 0 starts
	/// a new five-frame nudge.
	/// </summary>
	public void righttrue()
	{
		if (limitturn == false && isdestroyed == false && rightlimiter == false) 
		{
			if (horizontal == false) 
			{
				right = true;
			}
			
			
			if (horizontal == true) 
			{
				hright = true;
			}
			i = 0;
		}
	}
	public void lefttrue()
	{
		if (limitturn == false && isdestroyed == false && leftlimiter == false) 
		{
			if (horizontal == false) 
			{
				left = true;
			}
			if (horizontal == true) 
			{
				hleft = true;
			}
			i = 0;
		}
	}

	public void reset()
	{
		// pause.aarif is static, so it is cleared first; otherwise the reloaded scene would start
		// paused.
		pause.aarif = false;
		Application.LoadLevel("city");
	}
	public void gohome()
	{
		pause.aarif = false;
		Application.LoadLevel ("main menu");
	}

	//selecting all the tracks and forming a long road

	public GameObject[] tracks;
	public GameObject track;
	public Vector3 tpos,offst,newpos;

	/// <summary>
	/// Places tracks[flag] one offst beyond the last segment, then steps flag, which wraps from 5
	/// to 0. For example, the first call spawns at tpos+offst and the second at tpos+2×offst.
	/// tracks needs five entries.
	/// </summary>
	public void doit()
	{
		if(flag==5)
		{
			flag = 0;
		}


		if (flag == 0) 
		{
			
			Instantiate (tracks [flag] , newpos+offst, Quaternion.identity);

			newpos = newpos + offst;
		} 
		else if (flag == 1) 
		{
			Instantiate (tracks [flag], newpos+offst, Quaternion.identity);

			newpos = newpos + offst;

		}
		else if(flag == 2)
		{
			Instantiate (tracks [flag], newpos+offst, Quaternion.identity);

			newpos = newpos + offst;

		}
		else if(flag == 3)
		{
			Instantiate (tracks [flag], newpos+offst, Quaternion.identity);

			newpos = newpos + offst;

		}
		else if(flag == 4)
		{
			Instantiate (tracks [flag], newpos+offst, Quaternion.identity);

			newpos = newpos + offst;

		}
		flag = flag + 1;
	}


}
