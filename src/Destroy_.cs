/*
 * When an object named Player leaves this trigger, it is moved to Spawn_'s current position.
 */
using UnityEngine;

public class Destroy_ : MonoBehaviour
{
    public GameObject Spawn_;
    private void OnTriggerExit2D(Collider2D collision)
    {
        if (collision.gameObject.name == "Player")
        {
            collision.transform.position = Spawn_.transform.position;
        }
    }
}
