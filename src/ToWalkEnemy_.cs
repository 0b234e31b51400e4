/*
 * Patrols this enemy horizontally and turns it around at the triggers named Dot1 and Dot2.
 * Touching Player resets the player, this enemy, SawMiddle and the shared Time_ countdown. Objects
 * tagged onjump that enter its trigger are destroyed.
 */
using UnityEngine;

public class ToWalkEnemy_ : MonoBehaviour
{
    private float MoveEnemy_ = 3f;
    private float SpeedEnemy_ = 4f;
    public GameObject Dot1;
    public GameObject Dot2;
    public GameObject SawMiddle;

    private void FixedUpdate()
    {
        // The speed is MoveEnemy_ × SpeedEnemy_, which is 3 × 4 = 12 units per second leftward.
        // After a marker flips SpeedEnemy_ it becomes -12, which moves the enemy right.
        transform.position -= new Vector3(MoveEnemy_ * SpeedEnemy_, 0, 0) * Time.deltaTime;
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.name == "Player")
        {
            collision.transform.position = new Vector3 (0, -27.5f, 0);
            // Setting these statics restarts the clock that every Time_ instance reads, the same
            // reset Saw_ and SawMiddle_ perform.
            Time_.Time = 120;
            Time_.TimeString_ = "2";
            transform.position = new Vector3(27.93f, 0.31f, 0);
            SawMiddle.transform.position = new Vector3(0, 17, 1);
        }
        if (collision.gameObject.tag == "onjump")
        {
            Destroy(collision.gameObject);
        }
        if (collision.gameObject.name == "Dot1")
        {
            SpeedEnemy_ = -SpeedEnemy_;
        }
        if (collision.gameObject.name == "Dot2")
        {
            SpeedEnemy_ = -SpeedEnemy_;
        }
    }
}
