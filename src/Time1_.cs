/*
 * Keeps a static countdown that survives scene loads and is shared by every instance, and shows it
 * as whole minutes. When it runs out, a score of 14 leads to Level2 and any other score leads to
 * Menu.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class Time1_ : MonoBehaviour
{
    public GameObject Spawn;
    public static float Time = 120;
    public static string TimeString_ = "1";
    private void Update()
    {
        // Subtracts 0.02 per frame, not per second. From 120 it reaches zero after 6000 frames,
        // about 100 seconds at 60 frames per second.
        Time -= 0.02f;

        if (Time <= 0)
        {
            TimeString_ = "0";
        }

        if (TimeString_ == "0" && MoneyDestroy_.score == 14)
        {
            // The reloaded Level2 starts a new countdown, or it would reload again at once.
            Time = 120;
            TimeString_ = "1";
            SceneManager.LoadScene("Level2");
        }
        // This check runs after the previous branch in the same Update. If that branch fired,
        // TimeString_ is already 1 again, so Menu is not loaded as well.
        if (TimeString_ == "0" && MoneyDestroy_.score != 14)
        {
            SceneManager.LoadScene("Menu");
        }
    }

    private void OnGUI()
    {
        GUI.Box(new Rect(798f, 0f, 100, 50), "Time: " + TimeString_ + " min");
    }
}
