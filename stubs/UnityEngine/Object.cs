// A plain stand-in for the Unity engine, written from the scripts' calls (not Unity's code):
// objects, their components and scripts, coroutines and 2D contact types.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;
        public string name { get; set; }

        // A copy named "<name>(Clone)" with the same tag and copies of the original's scripts.
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            // The rotation argument is ignored here, whereas Unity gives the clone that rotation.
            var copy = new GameObject(original.name + "(Clone)") { tag = original.tag };
            copy.transform.position = position;
            foreach (var part in original.components.Skip(1))
                copy.components.Add(part.CopyTo(copy));
            return copy;
        }

        /// <summary>
        /// Destruction takes effect at once here: the object leaves the frame list and reads as
        /// null immediately. Unity delays destruction until the end of the current frame.
        /// </summary>
        public static void Destroy(Object obj)
        {
            if (obj is GameObject gameObject)
            {
                foreach (var part in gameObject.components)
                    part.destroyed = true;
                Engine.objects.Remove(gameObject);
            }
            obj.destroyed = true;
        }

        // A destroyed object reads as null, as in Unity.
        static bool Dead(Object obj) => obj is null || obj.destroyed;
        public static bool operator ==(Object a, Object b) => ReferenceEquals(a, b) || (Dead(a) && Dead(b));
        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object other) => other is Object obj && this == obj;
        public override int GetHashCode() => base.GetHashCode();
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        public string tag = "Untagged";
        public Transform transform => (Transform)components[0];

        public GameObject(string name)
        {
            this.name = name;
            AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var part = new T { gameObject = this };
            components.Add(part);
            return part;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();

        internal virtual Component CopyTo(GameObject owner)
        {
            var copy = (Component)MemberwiseClone();
            copy.gameObject = owner;
            return copy;
        }
    }

    public class Transform : Component
    {
        public Vector3 position { get; set; }
        public Vector3 eulerAngles { get; set; }
        /// <summary>
        /// Angles simply add up here with no wrapping, while Unity keeps eulerAngles within 0 to
        /// 360 degrees.
        /// </summary>
        public void Rotate(float x, float y, float z) => eulerAngles += new Vector3(x, y, z);
    }

    public class MonoBehaviour : Component
    {
        internal bool started;
        internal List<(IEnumerator routine, int dueFrame)> routines = new List<(IEnumerator, int)>();

        // Runs the routine to its first yield; Engine.Step resumes it when its wait is over.
        public void StartCoroutine(IEnumerator routine) => Engine.Resume(this, routine);

        internal override Component CopyTo(GameObject owner)
        {
            var copy = (MonoBehaviour)base.CopyTo(owner);
            copy.started = false;
            copy.routines = new List<(IEnumerator, int)>();
            return copy;
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    [System.AttributeUsage(System.AttributeTargets.Field)]
    public class SerializeField : System.Attribute { }

    public class Collider2D : Component { }

    public class Collision2D
    {
        internal Collision2D(GameObject other) => gameObject = other;
        public GameObject gameObject { get; }
        public Transform transform => gameObject.transform;
    }

    public enum ForceMode2D { Impulse = 1 }

    // No physics integration: velocity changes only through AddForce, and nothing moves by it.
    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public float mass = 1f;
        public void AddForce(Vector2 force, ForceMode2D mode) =>
            velocity = new Vector2(velocity.x + force.x / mass, velocity.y + force.y / mass);
    }
}
