/*
 * Pushes Player upward while it touches this object. Collisions set or clear a flag, and each
 * physics step with the flag set adds an upward impulse of height to Player's Rigidbody2D, which
 * Start fetches once.
 */
using UnityEngine;

public class Spring_ : MonoBehaviour
{
    private Rigidbody2D rb;
    public GameObject Player;
    public float height;
    private bool IsSpring_ = false;

    private void Start()
    {
        rb = Player.GetComponent<Rigidbody2D>();
    }
    private void FixedUpdate()
    {
        if (IsSpring_)
        {
            // The impulse is added again on every FixedUpdate until the exit clears the flag, so
            // longer contact gives a bigger total push.
            rb.AddForce(new Vector2(0, height), ForceMode2D.Impulse);
        }
    }
    private void OnCollisionEnter2D(Collision2D collision)
    {
        if (collision.gameObject.name == "Player")
        {
            IsSpring_ = true;
        }
    }
    private void OnCollisionExit2D(Collision2D collision)
    {
        if (collision.gameObject.name == "Player")
        {
            IsSpring_ = false;
        }
    }
}
