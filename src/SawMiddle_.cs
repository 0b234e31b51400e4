/*
 * Moves this saw vertically and spins it every physics step, reversing at the triggers named Dot3
 * and Dot4. Touching Player resets the player, the saw, Enemy and the shared Time_ countdown to
 * fixed values.
 */
using UnityEngine;

public class SawMiddle_ : MonoBehaviour
{
    private float ToGoSawMiddle_ = 3;
    private float SpeedSawMiddle_ = 3;
    private float SpeedRotation_ = 3;
    public GameObject Dot3;
    public GameObject Dot4;
    public GameObject Enemy;

    private void FixedUpdate()
    {
        // The speed is SpeedSawMiddle_ × ToGoSawMiddle_, which is 3 × 3 = 9 units per second
        // downward. A negative SpeedSawMiddle_ moves the saw up. Inside FixedUpdate,
        // Time.deltaTime gives the fixed step.
        transform.position -= new Vector3(0, SpeedSawMiddle_ * ToGoSawMiddle_, 0) * Time.deltaTime;
        transform.Rotate(0, 0, SpeedRotation_);
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        // Either marker only negates the speed. Meeting the same marker twice in a row flips the
        // direction back.
        if (collision.gameObject.name == "Dot3")
        {
            SpeedSawMiddle_= -SpeedSawMiddle_;
        }
        if (collision.gameObject.name == "Dot4")
        {
            SpeedSawMiddle_ = -SpeedSawMiddle_;
        }
        if (collision.gameObject.name == "Player")
        {
            collision.transform.position = new Vector3(0, -27.5f, 0);
            transform.position = new Vector3(0, 16.05f, 1);
            Time_.Time = 120;
            Time_.TimeString_ = "2";
            Enemy.transform.position = new Vector3(40, 0.31f, 0);
        }
    }
}
