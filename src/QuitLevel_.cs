/*
 * Loads the Menu scene on the frame the Escape key goes down.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class QuitLevel_ : MonoBehaviour
{
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            SceneManager.LoadScene("Menu");
        }
    }
}
