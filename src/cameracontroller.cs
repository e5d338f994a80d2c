/*
 * The camera follows the player in LateUpdate, so it sees the player's position after that frame's
 * movement.
 */
using UnityEngine;

public class cameracontroller : MonoBehaviour
{
    public GameObject player;

    private Vector3 offset;
    private Vector3 offset1;
    public GameObject Clone;

    private void Start()
    {
        // The offset is fixed at the starting separation.
        offset = transform.position - player.transform.position;
        offset1 = player.transform.position;
    }

    private void LateUpdate()
    {
        if(move.turned == false)
        {
            // Before the turn only x follows the player. After the turn only z does, so the other
            // axis stays at its last value.
            offset1.x = player.transform.position.x + 2;
        }
        if(move.turned == true)
        {
            // After the turn, camera z is player z plus 3 plus the starting offset.
            offset1.z = player.transform.position.z + 3;
        }
        transform.position = offset1 + offset;

    }
}
