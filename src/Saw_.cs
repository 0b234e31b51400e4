/*
 * Spins this saw 3 degrees per physics step. Colliding with Player resets the player, Enemy,
 * SawMiddle and the static Time_ countdown. Colliding objects tagged onjump are destroyed.
 */
using UnityEngine;

public class Saw_ : MonoBehaviour
{
    private float SpeedSaw = 3f;
    public GameObject SawMiddle;
    public GameObject Enemy;
    private void FixedUpdate()
    {
        transform.Rotate(0, 0, SpeedSaw);
    }

    private void OnCollisionEnter2D(Collision2D collision)
    {
        if (collision.gameObject.name == "Player")
        {
            // Time_ is static, so setting Time and TimeString_ here restarts the clock that every
            // Time_ instance reads and displays.
            collision.transform.position = new Vector3(0, -27.5f, 0);
            Enemy.transform.position = new Vector3(40, 0.31f, 0);
            SawMiddle.transform.position = new Vector3(0, 17, 1);
            Time_.Time = 120;
            Time_.TimeString_ = "2";
        }
        if (collision.gameObject.tag == "onjump")
        {
            Destroy(collision.gameObject);
        }
    }
}
