// A stand-in of what the Unity engine does around the scripts (the scene, the assets and the frame
// loop), not Unity: the example and the tests drive the game through it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        /// <summary>
        /// Every frame advances game time by exactly 1/60 s, unlike Unity, where a frame lasts as
        /// long as it takes. So Run(2f) gives about 120 frames and 100 fixed steps.
        /// </summary>
        const double FixedStep = 0.02, FrameLength = 1.0 / 60;
        /// <summary>
        /// Only these four messages are ever sent. Unity also calls Awake, OnEnable, LateUpdate and
        /// OnDestroy, which scripts never receive here.
        /// </summary>
        static readonly string[] Messages = { "Start", "FixedUpdate", "Update", "OnMouseDown" };
        const int StartMessage = 0, FixedUpdateMessage = 1, UpdateMessage = 2, OnMouseDownMessage = 3;
        static readonly Dictionary<Type, MethodInfo[]> methods = new Dictionary<Type, MethodInfo[]>();

        static readonly List<GameObject> sceneObjects = new List<GameObject>();
        static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        static readonly Dictionary<string, List<GameObject>> byName = new Dictionary<string, List<GameObject>>();
        static readonly List<(Object target, double due)> destroys = new List<(Object, double)>();
        static readonly List<GameObject> clicks = new List<GameObject>();
        static Action<string> sceneBuilder;
        static string sceneToLoad;
        static double time, fixedTime;
        static bool quit;

        internal static string ActiveScene { get; private set; }

        /// <summary>The live scene objects, in the order they were made.</summary>
        public static IEnumerable<GameObject> SceneObjects => sceneObjects.Where(o => !o.destroyed);

        /// <summary>A fresh start: builds the named scene with the builder, which also serves each
        /// later SceneManager.LoadScene.</summary>
        public static void Open(string scene, Action<string> builder)
        {
            Application.quitting -= Stop;
            Application.quitting += Stop;
            quit = false;
            time = fixedTime = 0;
            sceneBuilder = builder;
            Clear();
            Build(scene);
        }

        /// <summary>An asset (a prefab): never found, never updated, only cloned.</summary>
        public static GameObject Asset(string name) => new GameObject(name, true);

        /// <summary>Clicks the object in the next frame: its Button, then its OnMouseDown.</summary>
        public static void Click(GameObject target)
        {
            clicks.Add(target);
        }

        /// <summary>Runs frames for the given game time, or until the application quits.</summary>
        public static void Run(float seconds)
        {
            double end = time + seconds - 1e-9;
            while (time < end && !quit)
            {
                Frame();
            }
        }

        /// <summary>One frame: Start, the fixed steps, the clicks, Update, then the pending destroys.</summary>
        public static void Frame()
        {
            time += FrameLength;
            StartAll();
            while (fixedTime + FixedStep <= time + 1e-9)
            {
                fixedTime += FixedStep;
                Time.deltaTime = (float)FixedStep;
                SendAll(FixedUpdateMessage);
            }
            Time.deltaTime = (float)FrameLength;
            foreach (GameObject target in clicks.ToArray())
            {
                if (target && target.activeInHierarchy)
                {
                    ClickNow(target);
                }
            }
            clicks.Clear();
            SendAll(UpdateMessage);
            foreach (var pending in destroys.ToArray())
            {
                if (pending.due <= time + 1e-9)
                {
                    destroys.Remove(pending);
                    Object.DestroyImmediate(pending.target);
                }
            }
            if (sceneToLoad != null)
            {
                string scene = sceneToLoad;
                Clear();
                Build(scene);
            }
            sceneObjects.RemoveAll(o => o.destroyed);
            behaviours.RemoveAll(b => b.destroyed);
        }

        static void ClickNow(GameObject target)
        {
            try
            {
                target.GetComponent<UI.Button>()?.onClick.Invoke();
            }
            catch (Exception e)
            {
                Debug.LogException(e);
            }
            // Every behaviour on the object gets OnMouseDown, even with no collider, which Unity
            // needs before it sends OnMouseDown.
            foreach (Component c in target.components.ToArray())
            {
                if (c is MonoBehaviour b && !b.destroyed)
                {
                    Send(b, OnMouseDownMessage);
                }
            }
        }

        static void Stop()
        {
            quit = true;
        }

        static void Clear()
        {
            foreach (GameObject o in sceneObjects.ToArray())
            {
                Object.DestroyImmediate(o);
            }
            sceneObjects.Clear();
            behaviours.Clear();
            byName.Clear();
            destroys.Clear();
            clicks.Clear();
            sceneToLoad = null;
        }

        static void Build(string scene)
        {
            ActiveScene = scene;
            sceneBuilder(scene);
        }

        internal static void LoadScene(string scene)
        {
            sceneToLoad = scene;
        }

        internal static void Register(GameObject o)
        {
            sceneObjects.Add(o);
        }

        internal static void Register(MonoBehaviour b)
        {
            behaviours.Add(b);
        }

        internal static void Rename(GameObject o, string oldName, string newName)
        {
            if (oldName != null && byName.TryGetValue(oldName, out List<GameObject> named))
            {
                named.Remove(o);
            }
            if (newName != null)
            {
                if (!byName.TryGetValue(newName, out named))
                {
                    byName[newName] = named = new List<GameObject>();
                }
                named.Add(o);
            }
        }

        internal static GameObject FindByName(string name)
        {
            if (byName.TryGetValue(name, out List<GameObject> named))
            {
                foreach (GameObject o in named)
                {
                    if (o.activeInHierarchy)
                    {
                        return o;
                    }
                }
            }
            return null;
        }

        internal static void DestroyLater(Object target, float t)
        {
            destroys.Add((target, time + t));
        }

        /// <summary>Start once, before the first update, for each behaviour whose object is active;
        /// a behaviour made during Start starts too.</summary>
        static void StartAll()
        {
            for (int i = 0; i < behaviours.Count; i++)
            {
                MonoBehaviour b = behaviours[i];
                if (!b.started && !b.destroyed && b.gameObject.activeInHierarchy)
                {
                    b.started = true;
                    Send(b, StartMessage);
                }
            }
        }

        static void SendAll(int message)
        {
            StartAll();
            foreach (MonoBehaviour b in behaviours.ToArray())
            {
                if (b.started && !b.destroyed && b.gameObject.activeInHierarchy)
                {
                    Send(b, message);
                }
            }
        }

        /// <summary>An exception thrown by a script is logged with its stack and the loop goes on.</summary>
        static void Send(MonoBehaviour b, int message)
        {
            Type type = b.GetType();
            if (!methods.TryGetValue(type, out MethodInfo[] found))
            {
                methods[type] = found = Messages.Select(m => type.GetMethod(m, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null)).ToArray();
            }
            if (found[message] == null)
            {
                return;
            }
            try
            {
                found[message].Invoke(b, null);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException);
            }
        }
    }
}
