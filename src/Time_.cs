/*
 * Keeps the static countdown that the hazards reset to 120 and shows it as 2, 1 or 0 minutes. At
 * zero it loads Level2 when MoneyDestroy_.score is 14. Otherwise it puts this object back at a
 * fixed point every frame.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class Time_ : MonoBehaviour
{
    public GameObject Spawn;
    public static float Time = 120;
    public static string TimeString_ = "2";
    private void Update()
    {
        Time -= 0.02f;

        // At 0.02 per frame the display turns to 1 after 3000 frames and to 0 after 6000. Both
        // checks run each frame, so once Time is below zero the second check overwrites the first.
        if(Time <= 60)
        {
            TimeString_ = "1";
        }
        if(Time <= 0)
        {
            TimeString_ = "0";
        }

        if (TimeString_ == "0" && MoneyDestroy_.score == 14)
        {
            SceneManager.LoadScene("Level2");
        }
        if(TimeString_ == "0" && MoneyDestroy_.score != 14)
        {
            transform.position = new Vector3(-24.13f, -1.27f, 0);
        }
    }

    private void OnGUI()
    {
        GUI.Box(new Rect(798f, 0f, 100, 50), "Time: " + TimeString_ + " min(s)");
    }
}
