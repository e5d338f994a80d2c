using UnityEngine;

public class destroyer : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    /// <summary>
    /// Only an exiting object tagged inst destroys this one, and the log runs on every exit.
    /// </summary>
    public void OnTriggerExit(Collider other)
    {
        if(other.gameObject.tag =="inst")
        {
            Destroy(gameObject);
        }
        Debug.Log("Destroyed");
    }

    private void OnTriggerExit(GameObject other)
    {
        if(other.gameObject.tag == "inst")
        {
            Destroy(gameObject);
        }
        Debug.Log("Destroygged");
    }
}
