/*
 * Destroys any object tagged Player that collides with this one. Other collisions do nothing.
 */
using UnityEngine;

public class DestroyBox : MonoBehaviour
{
    private void OnCollisionEnter2D(Collision2D collision)
    {
        if(collision.gameObject.tag == "Player")
        {
            Destroy(collision.gameObject);
        }
    }
}
