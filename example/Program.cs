// The start: plays the game's scripts through the engine stand-in, doing the host's part that
// Unity does from the scenes: building the objects, playing frames, pressing keys and touching.
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

static class Program
{
    static void Main()
    {
        SceneManager.LoadScene("Menu");
        var (start, _) = BuildMenu();
        Engine.Step();
        start.onClick.Invoke();
        System.Console.WriteLine("Active scene: " + SceneManager.GetActiveScene().name);

        // Level1: a player, the grass under it, a Spawn and three coins.
        var player = new GameObject("Player") { tag = "Player" };
        var body = player.AddComponent<Rigidbody2D>();
        player.AddComponent<ToGo_>();
        player.AddComponent<ToJump_>();
        player.AddComponent<MoneyDestroy_>().Spawn = new GameObject("Spawn");
        player.AddComponent<Time_>();
        player.AddComponent<QuitLevel_>();
        var grass = new GameObject("Grass") { tag = "grass" };
        var coins = new GameObject[3];
        for (int i = 0; i < coins.Length; i++)
        {
            coins[i] = new GameObject("coin") { tag = "coin" };
            coins[i].transform.position = new Vector3(2 + i, 0, 0);
            coins[i].AddComponent<RotMoney_>();
        }
        Engine.Step();

        Engine.Press(KeyCode.D);
        Engine.Step(50);
        Engine.Release(KeyCode.D);
        Engine.Send("OnCollisionEnter2D", player, grass);
        Engine.Press(KeyCode.Space);
        Engine.Step();
        Engine.Send("OnTriggerEnter2D", player, coins[0]);
        Engine.Send("OnTriggerEnter2D", player, coins[1]);
        Engine.Step();
        System.Console.WriteLine($"Player at {player.transform.position}, velocity {body.velocity}");
        foreach (var text in Engine.Shown)
            System.Console.WriteLine(text);

        Engine.Press(KeyCode.Escape);
        Engine.Step();
        System.Console.WriteLine("Active scene: " + SceneManager.GetActiveScene().name);
        var (_, exit) = BuildMenu();
        Engine.Step();
        exit.onClick.Invoke();
        System.Console.WriteLine(Engine.Quitting ? "The game quit." : "The game is still running.");
    }

    // The Menu scene: the Menu script with its two buttons set as in the Inspector.
    static (Button start, Button exit) BuildMenu()
    {
        var menu = new GameObject("Menu").AddComponent<Menu>();
        var start = new GameObject("Start").AddComponent<Button>();
        var exit = new GameObject("Exit").AddComponent<Button>();
        Engine.Set(menu, "StartButton_", start);
        Engine.Set(menu, "ExitButton_", exit);
        return (start, exit);
    }
}
