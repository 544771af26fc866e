// Stand-in for the Unity engine, not the engine itself: only the members that the level script
// uses, and Engine, the part of the player loop (scene, frames, coroutines) that the start and the
// tests drive in the engine's place.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }

    /// <summary>
    /// Keeps the Euler angles as given; nothing here needs the rotation itself.
    /// </summary>
    public struct Quaternion
    {
        public Vector3 eulerAngles;

        public static Quaternion Euler(Vector3 euler)
        {
            return new Quaternion { eulerAngles = euler };
        }
    }

    public class Transform
    {
        public Vector3 position;
        public Quaternion rotation;
    }

    public class Material
    {
        public string name;
    }

    public class GameObject
    {
        public string name;
        public string tag = "Untagged";
        public Transform transform = new Transform();
        public bool activeSelf { get; private set; } = true;

        public GameObject(string name)
        {
            this.name = name;
            Engine.objects.Add(this);
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public T AddComponent<T>() where T : MonoBehaviour, new()
        {
            T component = new T();
            component.gameObject = this;
            Engine.behaviours.Add(component);
            return component;
        }

        /// <summary>
        /// The first active object of the loaded scene with the tag, or null.
        /// </summary>
        public static GameObject FindGameObjectWithTag(string tag)
        {
            return Engine.objects.Find(o => o.activeSelf && o.tag == tag);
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

    public class MonoBehaviour
    {
        class Routine
        {
            public IEnumerator body;
            public double resumeAt;
            public int frame;
        }

        readonly List<Routine> routines = new List<Routine>();
        public GameObject gameObject;

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        /// <summary>
        /// Unity writes this to its log; here the log is standard error.
        /// </summary>
        public static void print(object message)
        {
            Console.Error.WriteLine(message);
        }

        /// <summary>
        /// Calls the method of that name, private ones too, as Unity does.
        /// </summary>
        public void SendMessage(string methodName)
        {
            Call(methodName);
        }

        object Call(string methodName)
        {
            MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
            return method == null ? null : method.Invoke(this, null);
        }

        public void StartCoroutine(string methodName)
        {
            StartCoroutine((IEnumerator)Call(methodName));
        }

        /// <summary>
        /// The routine runs at once up to its first yield; Engine.Frame runs it on from there.
        /// </summary>
        public void StartCoroutine(IEnumerator routine)
        {
            Routine started = new Routine { body = routine };
            if (Advance(started))
            {
                routines.Add(started);
            }
        }

        /// <summary>
        /// Runs the routine up to its next yield; false when it has ended. A WaitForSeconds counts
        /// scaled time; anything else waits for the next frame.
        /// </summary>
        bool Advance(Routine routine)
        {
            if (!routine.body.MoveNext())
            {
                return false;
            }
            WaitForSeconds wait = routine.body.Current as WaitForSeconds;
            routine.resumeAt = Engine.clock + (wait == null ? 0 : wait.seconds);
            routine.frame = Engine.frame;
            return true;
        }

        internal void RunCoroutines()
        {
            foreach (Routine routine in routines.ToArray())
            {
                if (routine.frame < Engine.frame && Engine.clock >= routine.resumeAt && !Advance(routine))
                {
                    routines.Remove(routine);
                }
            }
        }
    }

    public static class Time
    {
        public static float timeScale = 1;
    }

    public static class RenderSettings
    {
        public static Material skybox;
    }

    public static class Application
    {
        public static void OpenURL(string url)
        {
            Console.WriteLine("open URL: " + url);
        }
    }

    /// <summary>
    /// Kept in memory for the run; statics and saved values outlive a scene, as in Unity.
    /// </summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
        static readonly Dictionary<string, string> strings = new Dictionary<string, string>();

        public static int GetInt(string key)
        {
            return ints.TryGetValue(key, out int value) ? value : 0;
        }

        public static void SetInt(string key, int value)
        {
            ints[key] = value;
        }

        public static string GetString(string key)
        {
            return strings.TryGetValue(key, out string value) ? value : "";
        }

        public static void SetString(string key, string value)
        {
            strings[key] = value;
        }
    }

    /// <summary>
    /// Not a Unity API: what the engine itself does, for the host that plays its part.
    /// </summary>
    public static class Engine
    {
        internal static List<GameObject> objects = new List<GameObject>();
        internal static List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        internal static int activeScene;
        internal static double clock;
        internal static int frame;

        /// <summary>
        /// The scene that SceneManager.LoadScene asked for, by name or build index; null when none.
        /// The load takes effect when the host opens it, after the current frame or command.
        /// </summary>
        public static string requestedScene;

        /// <summary>
        /// Makes a new, empty scene the active one. The objects and coroutines of the old one end
        /// with it, and so does its skybox.
        /// </summary>
        public static void OpenScene(int buildIndex)
        {
            objects.Clear();
            behaviours.Clear();
            activeScene = buildIndex;
            requestedScene = null;
            RenderSettings.skybox = null;
        }

        /// <summary>
        /// One frame: scaled time moves on, then every behaviour's Update runs, then every running
        /// coroutine whose wait is over.
        /// </summary>
        public static void Frame(float deltaTime)
        {
            frame++;
            clock += deltaTime * Time.timeScale;
            foreach (MonoBehaviour behaviour in behaviours.ToArray())
            {
                behaviour.SendMessage("Update");
            }
            foreach (MonoBehaviour behaviour in behaviours.ToArray())
            {
                behaviour.RunCoroutines();
            }
        }
    }
}

namespace UnityEngine.UI
{
    public class Text
    {
        public string text;
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public int buildIndex;
    }

    public static class SceneManager
    {
        public static Scene GetActiveScene()
        {
            return new Scene { buildIndex = Engine.activeScene };
        }

        public static void LoadScene(int sceneBuildIndex)
        {
            Engine.requestedScene = sceneBuildIndex.ToString();
        }

        public static void LoadScene(string sceneName)
        {
            Engine.requestedScene = sceneName;
        }
    }
}
