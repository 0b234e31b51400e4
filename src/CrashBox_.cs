/*
 * Destroys any object that collides with this one when its name is box, box (1), box (2) or box
 * (3).
 */
using UnityEngine;

public class CrashBox_ : MonoBehaviour
{
    private void OnCollisionEnter2D(Collision2D collision)
    {
        if (collision.gameObject.name =="box (1)" || collision.gameObject.name == "box (2)" || collision.gameObject.name == "box (3)" || collision.gameObject.name == "box")
        {
            Destroy(collision.gameObject);
        }
    }
}
