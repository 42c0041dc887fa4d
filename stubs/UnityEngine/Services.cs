// Stand-in of Unity's input, saved settings, sound, physics and art, with the state that a host sets or reads.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum KeyCode
    {
        None,
        Escape
    }

    public enum TouchPhase
    {
        Began,
        Moved,
        Stationary
    }

    public struct Touch
    {
        public TouchPhase phase;
    }

    // The host sets the input of one frame; the frame clears it.
    public static class Input
    {
        public static KeyCode keyDown;
        public static Touch[] touches = new Touch[0];
        public static float mouseX;

        public static int touchCount { get { return touches.Length; } }

        public static bool GetKeyDown(KeyCode key)
        {
            return key == keyDown;
        }

        public static Touch GetTouch(int index)
        {
            return touches[index];
        }

        public static float GetAxis(string axisName)
        {
            // Every axis other than "Mouse X" reads 0 here, while Unity returns input for each
            // axis set up in its Input Manager and throws for unknown names.
            return axisName == "Mouse X" ? mouseX : 0;
        }

        internal static void Clear()
        {
            keyDown = KeyCode.None;
            touches = new Touch[0];
            mouseX = 0;
        }
    }

    // Kept in memory for the run.
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        public static bool HasKey(string key)
        {
            return ints.ContainsKey(key);
        }

        public static int GetInt(string key)
        {
            int value;
            ints.TryGetValue(key, out value);
            return value;
        }

        public static void SetInt(string key, int value)
        {
            ints[key] = value;
        }

        public static void Save()
        {
        }

        public static void DeleteAll()
        {
            ints.Clear();
        }
    }

    public static class AudioListener
    {
        public static float volume = 1;
    }

    public class AudioSource : Component
    {
        public bool isPlaying { get; private set; }

        public void Play()
        {
            // isPlaying never goes back to false here, while in Unity it clears when the clip
            // finishes or is stopped.
            isPlaying = true;
        }
    }

    public enum ForceMode
    {
        Acceleration,
        Impulse
    }

    // Moved by its velocity each frame; there is no collision detection: the host delivers collisions.
    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public float mass = 1;

        public void AddForce(Vector3 force, ForceMode mode)
        {
            velocity += mode == ForceMode.Impulse ? force * (1 / mass) : force * Engine.step;
        }
    }

    public class Collider : Component
    {
    }

    public struct ContactPoint
    {
        public Vector3 point;
    }

    public class Collision
    {
        public Collision(GameObject gameObject, Vector3 point)
        {
            this.gameObject = gameObject;
            contacts = new[] { new ContactPoint { point = point } };
        }

        public GameObject gameObject { get; }

        public Transform transform { get { return gameObject.transform; } }

        public ContactPoint[] contacts { get; }
    }

    public class Material : Object
    {
    }

    public class Sprite : Object
    {
    }

    public class Renderer : Component
    {
        public Material material;
    }

    public class MeshRenderer : Renderer
    {
    }

    public class TrailRenderer : Renderer
    {
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
    }

    // Missing art: a blank asset named after its path.
    public static class Resources
    {
        public static T Load<T>(string path) where T : Object, new()
        {
            // Never null here, whereas Unity returns null when no asset exists at the path.
            return new T { name = path };
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }

    public class Image : Component
    {
        public Sprite sprite;
    }
}
