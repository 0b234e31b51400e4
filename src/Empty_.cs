/*
 * When Player hits this object, Player, Enemy and SawMiddle go back to fixed positions and the
 * static Time_ countdown restarts at 120, showing 2. Objects tagged grass or onjump that collide
 * with it are destroyed.
 */
using UnityEngine;

public class Empty_ : MonoBehaviour
{
    public GameObject Enemy;
    public GameObject SawMiddle;
    private void OnCollisionEnter2D(Collision2D collision)
    {
        if (collision.gameObject.name == "Player")
        {
            collision.transform.position = new Vector3 (0,-27.5f,0);
            Time_.Time = 120;
            Time_.TimeString_ = "2";
            Enemy.transform.position = new Vector3(40, 0.31f, 0);
            SawMiddle.transform.position = new Vector3(0, 17, 1);
        }
        if(collision.gameObject.tag == "grass")
        {
            Destroy(collision.gameObject);
        }
        if(collision.gameObject.tag == "onjump")
        {
            Destroy(collision.gameObject);
        }
    }
}
