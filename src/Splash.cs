/*
 * Counts elapsed game time from Start and loads scene index 1 after 8.3 seconds.
 */
using UnityEngine;

[System.Serializable] public class Splash : MonoBehaviour
{
	public Texture splashTexture;
	public static float g;
	public void Start()
	{
		// Time.deltaTime is scaled, so a zero time scale would stall the timer.
		Time.timeScale = 1;
		g = 0;
	}
	public void Update()
	{	g+=Time.deltaTime;
		if(g>8.3f) Application.LoadLevel(1);
		print(g);
	}
}
