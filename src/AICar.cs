/*
 * Moves a car toward negative x by a fixed 0.05 units each frame while neither move.isdestroyed
 * nor pause.aarif is set, and deactivates it after about 15 seconds of accumulated frame time.
 * Touching the object named player pushes the car back.
 */
using UnityEngine;

public class AICar : MonoBehaviour
{
    public Vector3 aicarpos;
    public bool moving = false;
    public float destroytime;
    // Start is called before the first frame update
    void Start()
    {
        moving = true;
        destroytime = 0f;
        aicarpos = gameObject.transform.position;
    }

    // Update is called once per frame
    void Update()
    {

        // The timer keeps counting while paused, and resetting it matters because Start does not
        // run again when a deactivated car is reactivated.
        if (destroytime > 15f)
        {
            gameObject.SetActive(false);
            destroytime = 0f;
        }
        destroytime = destroytime + Time.deltaTime;
        if (!move.isdestroyed && !pause.aarif)
        {
            aimove();
        }
        gameObject.transform.position = aicarpos;
    }
    
    public void aimove() {
        aicarpos = aicarpos + new Vector3(-0.05f, 0, 0);
    }
    private void OnTriggerEnter(Collider other)
    {
        if(other.gameObject.name == "player")
        {
            moving = false;
            // A push of 0.4 undoes eight frames of 0.05 movement.
            aicarpos = aicarpos + new Vector3(0.4f, 0, 0);
        }
    }
}
