/*
 * Moves this object along positive x at 0.1 units per frame. A trigger tagged forclone switches it
 * to negative z, and one tagged forclone1 switches it back. On request it spawns random track
 * prefabs in a chain of fixed offsets.
 */
using UnityEngine;

public class cls : MonoBehaviour
{
    public GameObject player;
    public Vector3 cpos;
    public Vector3 ang;
    public bool horizontal;
    public int flag = 1;
    public GameObject[] tracks;
    private int i = 0;
    private int j = 0;
    public GameObject track;
    public Vector3 tpos;
    public Vector3 offst;
    public Vector3 newpos;
    // Start is called before the first frame update
    void Start()
    {
        
        tpos = track.gameObject.transform.position;
        newpos = tpos;
        // Update writes cpos to the transform every frame, so this start point overrides the
        // object's scene position.
        cpos = new Vector3(-4.5f, 0, -2.5f);
        horizontal = false;
        // Each spawned track is placed one offst beyond the previous one.
        offst = new Vector3(90.6f, 0, -51.776f);
    }

    // Update is called once per frame
    void Update()
    {
            // The position is applied before this frame's step, so the transform lags cpos by one
            // step.
            gameObject.transform.position = cpos;
            movevertical();
            movehorizontal();
    }
    private void OnTriggerEnter(Collider other)
    {
        if(other.gameObject.tag == "forclone")
        {
            horizontal = true;
        }
        if(other.gameObject.tag =="forclone1")
        {
            horizontal = false;
        }
    }
    public void movevertical()
    {
        if (horizontal == false)
        {
            cpos = cpos + new Vector3(0.1f, 0, 0);
        }
    }
    public void movehorizontal()
    {
        if (horizontal == true)
        {
            cpos = cpos + new Vector3(0, 0, -0.1f);
        }
    }
    public void doit()
    {
        int c = Random.Range(0, tracks.Length);
        // With tpos at the origin, the first piece lands at (90.6, 0, -51.776) and the second at
        // (181.2, 0, -103.552).
        Instantiate(tracks[c], newpos + offst, Quaternion.identity);
        newpos = newpos + offst;
        i = i + 1;
    }
    /// <summary>
    /// Five calls extend the chain by five pieces and move newpos five offsets forward.
    /// </summary>
    public void dooo()
    {
        doit();
        doit();
        doit();
        doit();
        doit();
    }

}
