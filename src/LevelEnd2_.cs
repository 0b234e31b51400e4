/*
 * Loads the scene named Level3 when an object named Player enters this trigger.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LevelEnd2_ : MonoBehaviour
{
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.name == "Player")
        {
            SceneManager.LoadScene("Level3");
        }
    }
}
