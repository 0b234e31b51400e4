/*
 * When an object named Player enters this trigger, the serialized Player field, rather than the
 * entering collider, is moved to Spawn's position.
 */
using UnityEngine;

public class DiedLand : MonoBehaviour
{
    [SerializeField]
    private GameObject Player;
    [SerializeField]
    private GameObject Spawn;

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.name == "Player")
        {
            Player.transform.position = Spawn.transform.position;
        }
    }
}
