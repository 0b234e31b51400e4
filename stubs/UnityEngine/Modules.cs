// A plain stand-in for the Unity engine, written from the scripts' calls (not Unity's code):
// scene loading, UI buttons and their events.
using System.Linq;
using UnityEngine.Events;

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        static Scene active;
        public static Scene GetActiveScene() => active;

        // Destroys every object of the current scene; the host builds the new one.
        public static void LoadScene(string sceneName)
        {
            foreach (var gameObject in Engine.objects.ToList())
                Object.Destroy(gameObject);
            active = new Scene { name = sceneName };
        }
    }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        UnityAction listeners;
        public void AddListener(UnityAction call) => listeners += call;
        public void Invoke() => listeners?.Invoke();
    }
}

namespace UnityEngine.UI
{
    public class Button : Component
    {
        public UnityEvent onClick { get; } = new UnityEvent();
    }
}
