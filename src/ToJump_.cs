/*
 * Space makes this object jump only while Isjump_ is set. Touching an object tagged grass or
 * onjump sets the flag and leaving one clears it. The jump is an upward impulse of Tojump_ ×
 * SpeedJump_, 2 × 3 = 6 by default.
 */
using UnityEngine;

public class ToJump_ : MonoBehaviour
{
    [SerializeField]
    private float SpeedJump_ = 3f, Tojump_=2f;
    [SerializeField]
    private Rigidbody2D rb;
    [SerializeField]
    private bool Isjump_=false;
    void Start()
    {
        // Replaces any rb assigned in the Inspector with this object's own Rigidbody2D.
        rb = GetComponent<Rigidbody2D>();
    }
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Space) && Isjump_)
        {
                rb.AddForce(new Vector2(0,  Tojump_* SpeedJump_), ForceMode2D.Impulse);
        }
    }
    private void OnCollisionEnter2D(Collision2D collision)
    {
        if (collision.gameObject.tag == "grass" || collision.gameObject.tag == "onjump")
        {
            Isjump_ = true;
            Debug.Log("Yes");
        }
    }
    private void OnCollisionExit2D(Collision2D collision)
    {
        // Leaving any one such collider clears the flag, even while another one is still touched.
        if (collision.gameObject.tag == "grass" || collision.gameObject.tag == "onjump")
        {
            Isjump_ = false;
            Debug.Log("No");
        }
    }
}
