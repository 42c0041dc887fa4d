// Stand-in of Unity's player loop for a host: scenes built in code, one call a frame, engine messages by name.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<KeyValuePair<string, Action>> scenes = new List<KeyValuePair<string, Action>>();
        internal static readonly List<KeyValuePair<GameObject, float>> destroys = new List<KeyValuePair<GameObject, float>>();
        static readonly List<Routine> routines = new List<Routine>();
        internal static string pendingScene;
        internal static bool loading;
        internal static float step;

        class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public float resumeAt;
        }

        // Scenes are registered in build order; the builder makes the scene's objects with new GameObject.
        public static void AddScene(string name, Action build)
        {
            scenes.Add(new KeyValuePair<string, Action>(name, build));
        }

        // An object kept out of the scene, to be copied by Instantiate.
        public static GameObject Prefab(string name)
        {
            GameObject prefab = new GameObject(name) { inScene = false };
            objects.Remove(prefab);
            return prefab;
        }

        /// <summary>
        /// Each call advances Time.time by a fixed 0.02 seconds scaled by timeScale and runs
        /// FixedUpdate at most once, whereas Unity advances time by the real frame duration and may
        /// run FixedUpdate several times or not at all in a frame.
        /// </summary>
        public static void Frame()
        {
            step = 0.02f * Time.timeScale;
            Time.time += step;
            for (bool started = true; started; )
            {
                started = false;
                foreach (MonoBehaviour behaviour in Behaviours().Where(b => !b.started))
                {
                    behaviour.started = started = true;
                    Send(behaviour, "Start");
                }
            }
            if (step > 0)
            {
                Broadcast("FixedUpdate");
                // Bodies move only by velocity times step, with no gravity or drag, though Unity
                // rigidbodies fall under gravity by default.
                foreach (GameObject go in objects.Where(go => go.activeInHierarchy).ToArray())
                {
                    Rigidbody body = go.GetComponent<Rigidbody>();
                    if (body != null)
                        go.transform.position += body.velocity * step;
                }
            }
            Broadcast("Update");
            foreach (Routine routine in routines.ToArray())
                if (!routine.owner.gameObject.activeInHierarchy || (Time.time >= routine.resumeAt && !Resume(routine)))
                    routines.Remove(routine);
            foreach (KeyValuePair<GameObject, float> destroy in destroys.Where(d => Time.time >= d.Value).ToArray())
            {
                destroys.Remove(destroy);
                DestroyNow(destroy.Key);
            }
            if (pendingScene != null)
                LoadPendingScene();
            Input.Clear();
        }

        static List<MonoBehaviour> Behaviours()
        {
            return objects.Where(go => go.activeInHierarchy).SelectMany(go => go.components.OfType<MonoBehaviour>()).ToList();
        }

        static void Broadcast(string message)
        {
            foreach (MonoBehaviour behaviour in Behaviours())
                if (behaviour.started && behaviour.gameObject.activeInHierarchy)
                    Send(behaviour, message);
        }

        internal static void Send(MonoBehaviour behaviour, string message, object value = null)
        {
            MethodInfo method = behaviour.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method != null)
                method.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, method.GetParameters().Length == 0 ? null : new[] { value }, null);
        }

        // OnEnable for the behaviours that an object's activation makes active in the hierarchy.
        internal static void Enable(GameObject go)
        {
            if (!go.activeInHierarchy)
                return;
            foreach (MonoBehaviour behaviour in go.components.OfType<MonoBehaviour>().ToArray())
                Send(behaviour, "OnEnable");
            foreach (Transform child in go.transform.children.ToArray())
                Enable(child.gameObject);
        }

        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator body)
        {
            Routine routine = new Routine { owner = owner, body = body };
            if (Resume(routine))
                routines.Add(routine);
        }

        static bool Resume(Routine routine)
        {
            if (!routine.body.MoveNext())
                return false;
            WaitForSeconds wait = routine.body.Current as WaitForSeconds;
            routine.resumeAt = Time.time + (wait == null ? 0 : wait.seconds);
            return true;
        }

        static void DestroyNow(GameObject go)
        {
            foreach (Transform child in go.transform.children.ToArray())
                DestroyNow(child.gameObject);
            Destroyed(go);
            go.transform.parent = null;
        }

        static void Destroyed(GameObject go)
        {
            foreach (MonoBehaviour behaviour in go.components.OfType<MonoBehaviour>())
                Send(behaviour, "OnDestroy");
            go.inScene = false;
            objects.Remove(go);
        }

        static void LoadPendingScene()
        {
            string name = pendingScene;
            pendingScene = null;
            foreach (GameObject go in objects.ToArray())
                Destroyed(go);
            destroys.Clear();
            routines.Clear();
            loading = true;
            // An unregistered scene name makes First throw here, whereas Unity logs an error and
            // keeps the current scene.
            scenes.First(scene => scene.Key == name).Value();
            loading = false;
            Application.loadedLevelName = name;
            foreach (MonoBehaviour behaviour in Behaviours())
                Send(behaviour, "OnEnable");
        }
    }

    public static class Application
    {
        /// <summary>
        /// Stays NotReachable unless the host assigns it, whereas Unity reports the device's actual
        /// connection.
        /// </summary>
        public static NetworkReachability internetReachability = NetworkReachability.NotReachable;

        public static string loadedLevelName { get; internal set; }

        // There is no browser, store or OS here: what the game asks of them is printed and kept.
        public static string openedURL { get; private set; }

        public static bool hasQuit { get; private set; }

        public static void LoadLevel(int index)
        {
            SceneManagement.SceneManager.LoadScene(Engine.scenes[index].Key);
        }

        public static void OpenURL(string url)
        {
            Debug.Log("OpenURL " + url);
            openedURL = url;
        }

        public static void Quit()
        {
            Debug.Log("Quit");
            hasQuit = true;
        }
    }

    public enum NetworkReachability
    {
        NotReachable,
        ReachableViaLocalAreaNetwork
    }

    public static class Time
    {
        public static float timeScale = 1;

        public static float time { get; internal set; }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(string sceneName)
        {
            Engine.pendingScene = sceneName;
        }
    }
}
