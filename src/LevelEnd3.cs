/*
 * Loads the Menu scene when an object named Player enters this trigger.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LevelEnd3 : MonoBehaviour
{
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.name == "Player")
        {
            SceneManager.LoadScene("Menu");
        }
    }
}
