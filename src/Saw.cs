using UnityEngine;

/// <summary>
/// Spinning hazard that sends the player to Spawn on contact.
/// </summary>
public class Saw : MonoBehaviour
{
    private float speed = 3f;
    public GameObject Spawn;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // 3 degrees per frame with no deltaTime, so faster frame rates spin it faster.
        transform.Rotate(0, 0, speed);
    }
    private void OnCollisionEnter2D(Collision2D collision)
    {
        if (collision.gameObject.name == "Player")
        {
            collision.transform.position = Spawn.transform.position;
        }
    }
}
