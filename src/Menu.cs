using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Main menu: Start loads Level1, Exit quits the application.
/// </summary>
public class Menu : MonoBehaviour
{
    [SerializeField]
    private Button StartButton_;
    [SerializeField]
    private Button ExitButton_;
    void Start()
    {
        // Listeners are added in Start, so both buttons must be assigned in the Inspector.
        StartButton_.onClick.AddListener(StartBut
    );
        ExitButton_.onClick.AddListener(ExitBut);
    }
    void StartBut ()
    {
        // A new game: the score and the clocks are static, so clear what the last game left.
        MoneyDestroy_.score = 0;
        Time_.Time = 120;
        Time_.TimeString_ = "2";
        Time1_.Time = 120;
        Time1_.TimeString_ = "1";
        SceneManager.LoadScene("Level1");
    }
    void ExitBut()
    {
        // Application.Quit has no effect in the Editor, so the log line is the only sign it ran.
        Application.Quit();
        Debug.Log(123);
    }
}
