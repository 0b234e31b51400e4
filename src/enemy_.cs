/*
 * Patrols along x at 3 units per second, moving position each physics step and starting leftward.
 * Entering Dot1 or Dot2 negates speed_, which turns it around.
 */
using UnityEngine;

public class enemy_ : MonoBehaviour
{
    private float speed_ = 3f;
    public GameObject Dot1;
    public GameObject Dot2;
    void FixedUpdate()
    {
        transform.position -= new Vector3(speed_, 0,0) * Time.deltaTime;
    }
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.name == "Dot1")
        {
            speed_ = -speed_;
        }
        if (collision.gameObject.name == "Dot2")
        {
            speed_ = -speed_;
        }
    }
}
