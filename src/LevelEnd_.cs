/*
 * Loads Level2 when an object tagged EL enters this trigger. The match is by tag, not by name.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LevelEnd_ : MonoBehaviour
{
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.tag == "EL")
        {
            SceneManager.LoadScene("Level2");
        }
    }
}
