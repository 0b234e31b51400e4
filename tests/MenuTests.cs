using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// The stand-in's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class MenuTests
{
    public MenuTests() => Engine.Reset();

    [Fact]
    public void StartButtonLoadsLevel1()
    {
        var menu = new GameObject("Menu").AddComponent<Menu>();
        var start = new GameObject("Start").AddComponent<Button>();
        Engine.Set(menu, "StartButton_", start);
        Engine.Set(menu, "ExitButton_", new GameObject("Exit").AddComponent<Button>());
        Engine.Step();

        start.onClick.Invoke();

        Assert.Equal("Level1", SceneManager.GetActiveScene().name);
    }
}
