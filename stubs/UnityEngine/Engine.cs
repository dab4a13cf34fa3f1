// Stand-in for Unity's player loop and scene loading: not Unity, only what the host needs to drive the scripts.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Object> destroyQueue = new List<Object>();
        static readonly Dictionary<int, Action> scenes = new Dictionary<int, Action>();
        static readonly List<(Collider a, Collider b, bool enter)> contacts = new List<(Collider, Collider, bool)>();
        internal static int? pendingScene;

        /// <summary>The build index of the loaded scene.</summary>
        public static int scene { get; private set; }

        public static Action<int> sceneLoaded;

        /// <summary>Set by Application.Quit.</summary>
        public static bool quit;

        /// <summary>The object under the mouse pointer, or null.</summary>
        public static GameObject pointer;

        public static IReadOnlyList<GameObject> all => objects;

        public static void RegisterScene(int index, Action build)
        {
            scenes[index] = build;
        }

        /// <summary>
        /// Drops the objects not kept by DontDestroyOnLoad, builds the scene and wakes its scripts.
        /// </summary>
        public static void Load(int index)
        {
            foreach (var dropped in objects.Where(o => !o.kept))
            {
                dropped.destroyed = true;
            }
            objects.RemoveAll(o => !o.kept);
            int first = objects.Count;
            scenes[index]();
            scene = index;
            foreach (var script in Scripts(objects.Skip(first)))
            {
                Send(script, "Awake");
            }
            sceneLoaded?.Invoke(index);
        }

        /// <summary>The colliders of a and b start or stop touching on the next frame.</summary>
        public static void Touch(GameObject a, GameObject b, bool enter)
        {
            var colliderA = a.GetComponent<Collider>();
            var colliderB = b.GetComponent<Collider>();
            if (colliderA != null && colliderB != null)
            {
                contacts.Add((colliderA, colliderB, enter));
            }
        }

        public static void Frame()
        {
            foreach (var script in Scripts(Active()).Where(s => !s.started))
            {
                script.started = true;
                Send(script, "Start");
            }
            foreach (var (a, b, enter) in contacts)
            {
                var message = enter ? "OnTriggerEnter" : "OnTriggerExit";
                Scripts(new[] { a.gameObject }).ForEach(s => Send(s, message, b));
                Scripts(new[] { b.gameObject }).ForEach(s => Send(s, message, a));
            }
            contacts.Clear();
            if (pointer && pointer.activeInHierarchy)
            {
                if (pointer.GetComponent<Collider>() != null)
                {
                    Scripts(new[] { pointer }).ForEach(s => Send(s, "OnMouseOver"));
                }
                // As Unity's event system does, after Start: a left press on a UI button clicks it.
                if (Input.GetMouseButtonDown(0))
                {
                    pointer.GetComponent<UI.Button>()?.onClick.Invoke();
                }
            }
            foreach (var script in Scripts(Active()))
            {
                if (script.gameObject.activeInHierarchy)
                {
                    Send(script, "Update");
                }
            }
            Time.time += Time.deltaTime;
            Time.unscaledTime += 1f / 60;
            Input.EndFrame();
            foreach (var obj in destroyQueue)
            {
                obj.destroyed = true;
                objects.Remove(obj as GameObject);
            }
            destroyQueue.Clear();
            if (pendingScene is int index)
            {
                pendingScene = null;
                Load(index);
            }
        }

        internal static List<GameObject> Active()
        {
            return objects.Where(o => o.activeInHierarchy).ToList();
        }

        static List<MonoBehaviour> Scripts(IEnumerable<GameObject> owners)
        {
            return owners.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
        }

        /// <summary>Calls a message by name, private ones included, as Unity does.</summary>
        static void Send(MonoBehaviour script, string message, params object[] args)
        {
            script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(script, args);
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>Takes effect at the end of the frame.</summary>
        public static void LoadScene(int sceneBuildIndex)
        {
            Engine.pendingScene = sceneBuildIndex;
        }
    }
}
