using UnityEngine;
using UnityEngine.SceneManagement;
/// <summary>
/// The score is static, so it survives scene loads and is shared by every instance.
/// Menu's Start clears it for a new game.
/// </summary>
public class MoneyDestroy_ : MonoBehaviour
{
    public GameObject Spawn;
    public static int score = 0;

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if(collision.gameObject.tag == "coin")
        {
            Destroy(collision.gameObject);
            score++;
        }
        // ReSpawn clears the score and returns this object to Spawn.
        if(collision.gameObject.name == "ReSpawn")
        {
            score = 0;
            transform.position = Spawn.transform.position;
        }

        // Collecting exactly 14 coins moves on to Level2.
        if (score == 14)
        {
            SceneManager.LoadScene("Level2");
        }
    }
    private void OnGUI()
    {
        GUI.Box(new Rect(0f, 0f, 120f, 50f), $"Score: {score} / 14 coins");
    }
}
