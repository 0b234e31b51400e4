/*
 * Slides this object along x each frame by Speed_ times deltaTime. It starts leftward at 2 units
 * per second.
 */
using UnityEngine;

public class MoveGrass3_ : MonoBehaviour
{
    private float Speed_ = 2f;
    void Update()
    {
        transform.position -= new Vector3(Speed_, 0, 0) * Time.deltaTime;
    }
    private void OnTriggerEnter2D(Collider2D collision)
    {
        // The position is decreased by Speed_, so -3 moves it right. D1MG's value of 3 moves it
        // left again.
        if (collision.gameObject.name == "DMG")
        {
            Speed_ = -3;
        }

        if (collision.gameObject.name == "D1MG")
        {
            Speed_ = 3;
        }
    }
}
