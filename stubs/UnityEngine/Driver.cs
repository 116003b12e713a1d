// Stand-in for the Unity engine: the player loop (Driver, stand-in only), Time, Input and SceneManager.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace UnityEngine
{
    /// <summary>Drives the stand-in engine: frames, pointer and key input, focus. Not part of Unity.</summary>
    public static class Driver
    {
        internal static readonly List<GameObject> roots = new List<GameObject>();
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly List<Object> toDestroy = new List<Object>();
        internal static string sceneToLoad;

        /// <summary>Set by Application.Quit.</summary>
        public static bool QuitRequested { get; internal set; }

        /// <summary>One frame: Start for new behaviours, Update, coroutines, then destruction and a pending scene load.</summary>
        public static void Frame()
        {
            Time.Advance();
            Input.BeginFrame();
            foreach (MonoBehaviour mb in behaviours.ToArray())
            {
                if (!mb.started && Live(mb))
                {
                    mb.started = true;
                    Messages.Send(mb, "Start");
                }
            }
            // Only Start and Update are sent here. Unity also sends FixedUpdate, LateUpdate and
            // OnGUI during a frame, and this stub never does.
            foreach (MonoBehaviour mb in behaviours.ToArray())
            {
                if (mb.started && Live(mb))
                {
                    Messages.Send(mb, "Update");
                }
            }
            foreach (Coroutine co in coroutines.ToArray())
            {
                if (co.Ready && co.owner)
                {
                    co.Step();
                }
            }
            coroutines.RemoveAll(co => co.done);
            EndFrame();
            Input.EndFrame();
        }

        static bool Live(MonoBehaviour mb)
        {
            return !mb.destroyed && mb.on && mb.awoken && mb.gameObject.activeInHierarchy;
        }

        static void EndFrame()
        {
            while (toDestroy.Count > 0)
            {
                Object[] batch = toDestroy.ToArray();
                toDestroy.Clear();
                foreach (Object o in batch)
                {
                    DestroyNow(o);
                }
            }
            if (sceneToLoad != null)
            {
                string scene = sceneToLoad;
                sceneToLoad = null;
                foreach (GameObject root in roots.ToArray())
                {
                    if (!root.keep)
                    {
                        DestroyNow(root);
                    }
                }
                SceneManagement.SceneManager.sceneBuilder?.Invoke(scene);
            }
        }

        internal static void DestroyNow(Object o)
        {
            if (!o || o is Transform)
            {
                return;
            }
            if (o is GameObject go)
            {
                if (go.activeInHierarchy)
                {
                    go.self = false;
                    go.Activate(false);
                }
                Transform t = go.transform;
                if (t.parentT != null)
                {
                    t.parentT.children.Remove(t);
                }
                else
                {
                    roots.Remove(go);
                }
                Release(go);
            }
            else if (o is Component c)
            {
                if (c is MonoBehaviour mb)
                {
                    mb.Disable();
                    Forget(mb);
                }
                c.gameObject.components.Remove(c);
                c.destroyed = true;
            }
            else
            {
                o.destroyed = true;
            }
        }

        static void Release(GameObject go)
        {
            foreach (Transform child in go.transform.children.ToArray())
            {
                Release(child.go);
            }
            foreach (Component c in go.components)
            {
                if (c is MonoBehaviour mb)
                {
                    Forget(mb);
                }
                c.destroyed = true;
            }
            go.destroyed = true;
        }

        static void Forget(MonoBehaviour mb)
        {
            mb.StopAllCoroutines();
            behaviours.Remove(mb);
            if (mb.awoken)
            {
                Messages.Send(mb, "OnDestroy");
            }
        }

        /// <summary>Runs frames at about 30 a second, in real time.</summary>
        public static void RunFor(float seconds)
        {
            var clock = Stopwatch.StartNew();
            while (clock.Elapsed.TotalSeconds < seconds && !QuitRequested)
            {
                double next = clock.Elapsed.TotalSeconds + 1.0 / 30;
                Frame();
                double wait = next - clock.Elapsed.TotalSeconds;
                if (wait > 0)
                {
                    Thread.Sleep(TimeSpan.FromSeconds(wait));
                }
            }
        }

        /// <summary>All root objects, scene and DontDestroyOnLoad, in creation order.</summary>
        public static List<GameObject> Roots()
        {
            return roots.FindAll(g => g);
        }

        public static void Press(KeyCode key)
        {
            Input.pending.Add(key);
        }

        public static void Focus(bool focus)
        {
            foreach (MonoBehaviour mb in behaviours.ToArray())
            {
                if (!mb.destroyed && mb.isActiveAndEnabled)
                {
                    Messages.Send(mb, "OnApplicationFocus", focus);
                }
            }
        }

        public static void PointerDown(GameObject go)
        {
            Send<IPointerDownHandler>(go, (h, e) => h.OnPointerDown(e));
        }

        public static void PointerUp(GameObject go)
        {
            Send<IPointerUpHandler>(go, (h, e) => h.OnPointerUp(e));
        }

        /// <summary>Pointer down, up and click, each to the nearest object up from go that handles it.</summary>
        public static void Click(GameObject go)
        {
            PointerDown(go);
            PointerUp(go);
            Send<IPointerClickHandler>(go, (h, e) => h.OnPointerClick(e));
        }

        /// <summary>Begin drag, set the value, drag, end drag.</summary>
        public static void Drag(Scrollbar s, float value)
        {
            Send<IBeginDragHandler>(s.gameObject, (h, e) => h.OnBeginDrag(e));
            s.value = value;
            Send<IDragHandler>(s.gameObject, (h, e) => h.OnDrag(e));
            Send<IEndDragHandler>(s.gameObject, (h, e) => h.OnEndDrag(e));
        }

        static void Send<T>(GameObject go, Action<T, PointerEventData> call) where T : class, IEventSystemHandler
        {
            if (!go || !go.activeInHierarchy)
            {
                Debug.LogWarning("No pointer event: " + (go ? go.name + " is inactive" : "the object is gone"));
                return;
            }
            for (Transform t = go.transform; t != null; t = t.parentT)
            {
                bool handled = false;
                foreach (Component c in t.go.components.ToArray())
                {
                    if (c is T handler && !(c is Behaviour b && !b.isActiveAndEnabled))
                    {
                        handled = true;
                        try
                        {
                            call(handler, new PointerEventData(EventSystem.current));
                        }
                        catch (Exception e)
                        {
                            Debug.LogException(e);
                        }
                    }
                }
                if (handled)
                {
                    return;
                }
            }
        }
    }

    public static class Time
    {
        /// <summary>
        /// The clock starts when this class is initialised, so realtimeSinceStartup counts from
        /// then, not from application start as in Unity.
        /// </summary>
        static readonly Stopwatch clock = Stopwatch.StartNew();

        public static float time { get; private set; }

        public static float deltaTime { get; private set; }

        public static int frameCount { get; private set; }

        public static float realtimeSinceStartup
        {
            get { return (float)clock.Elapsed.TotalSeconds; }
        }

        static float last;

        /// <summary>Game time follows real time, a frame counting at most a third of a second as Unity does.</summary>
        internal static void Advance()
        {
            float now = realtimeSinceStartup;
            deltaTime = frameCount == 0 ? 0 : Math.Min(now - last, 1f / 3);
            last = now;
            time += deltaTime;
            frameCount++;
        }
    }

    /// <summary>
    /// Only None and Escape exist in this stub. Unity's KeyCode has many more keys, and these two
    /// have the same values there.
    /// </summary>
    public enum KeyCode
    {
        None = 0,
        Escape = 27
    }

    public static class Input
    {
        internal static readonly HashSet<KeyCode> pending = new HashSet<KeyCode>();
        static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();

        public static bool GetKeyDown(KeyCode key)
        {
            return down.Contains(key);
        }

        internal static void BeginFrame()
        {
            down.UnionWith(pending);
            pending.Clear();
        }

        internal static void EndFrame()
        {
            down.Clear();
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>Builds a scene's objects by name; set by the host. Not part of Unity.</summary>
        public static System.Action<string> sceneBuilder;

        /// <summary>At the end of the frame, the scene's roots (not DontDestroyOnLoad) go and sceneBuilder builds it again.</summary>
        public static void LoadScene(string sceneName)
        {
            // Any name is accepted: at the end of the frame the non-kept roots are destroyed even
            // if sceneBuilder is null or builds nothing. Unity refuses a scene that is not in the
            // build settings and leaves the current one in place.
            Driver.sceneToLoad = sceneName;
        }
    }
}
