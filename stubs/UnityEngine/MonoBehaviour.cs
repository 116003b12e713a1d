// Stand-in for the Unity engine: Behaviour, MonoBehaviour, coroutines and the messages (Awake, Start, Update...) sent by name.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Behaviour : Component
    {
        internal bool on = true;

        public bool enabled
        {
            get { return on; }
            set
            {
                if (on == value)
                {
                    return;
                }
                on = value;
                if (this is MonoBehaviour mb)
                {
                    if (!value)
                    {
                        mb.Disable();
                    }
                    else if (mb.awoken && gameObject.activeInHierarchy)
                    {
                        mb.Enable();
                    }
                }
            }
        }

        public bool isActiveAndEnabled
        {
            get { return on && gameObject.activeInHierarchy; }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        // live: OnEnable sent and OnDisable not since.
        internal bool awoken, started, live;

        public bool useGUILayout { get; set; } = true;

        internal void Wake()
        {
            if (!awoken)
            {
                awoken = true;
                Messages.Send(this, "Awake");
            }
        }

        /// <summary>Awake once, then OnEnable if enabled and its object is still active after Awake.</summary>
        internal void WakeAndEnable()
        {
            Wake();
            if (on && gameObject.activeInHierarchy)
            {
                Enable();
            }
        }

        internal void Enable()
        {
            if (!live)
            {
                live = true;
                Messages.Send(this, "OnEnable");
            }
        }

        internal void Disable()
        {
            if (live)
            {
                live = false;
                Messages.Send(this, "OnDisable");
            }
        }

        /// <summary>Runs the routine to its first yield now, as Unity does.</summary>
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (!gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + name + "' is inactive!");
                return null;
            }
            var co = new Coroutine(this, routine);
            Driver.coroutines.Add(co);
            co.Step();
            return co;
        }

        public void StopCoroutine(Coroutine routine)
        {
            if (routine != null)
            {
                routine.done = true;
            }
        }

        public void StopAllCoroutines()
        {
            foreach (Coroutine co in Driver.coroutines)
            {
                if (co.owner == this)
                {
                    co.done = true;
                }
            }
        }
    }

    public class YieldInstruction
    {
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    /// <summary>
    /// Unity's WaitForSecondsRealtime is a CustomYieldInstruction and so an IEnumerator. Here it is
    /// a plain class that Coroutine.Step recognises by its type and turns into a real-time wait.
    /// </summary>
    public class WaitForSecondsRealtime
    {
        internal float seconds;

        public WaitForSecondsRealtime(float time)
        {
            seconds = time;
        }
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal readonly MonoBehaviour owner;
        readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal bool done;
        float until, realUntil;
        Coroutine waitFor;
        int steppedFrame = -1;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            this.owner = owner;
            stack.Push(routine);
        }

        internal bool Ready
        {
            get
            {
                return !done && steppedFrame != Time.frameCount && Time.time >= until && Time.realtimeSinceStartup >= realUntil && (waitFor == null || waitFor.done);
            }
        }

        /// <summary>Runs until the next yield; a yielded IEnumerator runs nested, anything else waits.</summary>
        internal void Step()
        {
            steppedFrame = Time.frameCount;
            waitFor = null;
            while (!done)
            {
                if (!owner)
                {
                    done = true;
                    return;
                }
                if (stack.Count == 0)
                {
                    done = true;
                    return;
                }
                IEnumerator top = stack.Peek();
                bool moved;
                try
                {
                    moved = top.MoveNext();
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                    done = true;
                    return;
                }
                if (!moved)
                {
                    stack.Pop();
                    continue;
                }
                object y = top.Current;
                if (y is IEnumerator nested)
                {
                    stack.Push(nested);
                    continue;
                }
                if (y is WaitForSeconds w)
                {
                    until = Time.time + w.seconds;
                }
                else if (y is WaitForSecondsRealtime r)
                {
                    realUntil = Time.realtimeSinceStartup + r.seconds;
                }
                else if (y is Coroutine c)
                {
                    waitFor = c;
                }
                return;
            }
        }
    }

    /// <summary>Sends a message (Awake, Update...) to the method of that name, of any access, declared on the type or a base.</summary>
    internal static class Messages
    {
        static readonly Dictionary<(Type, string), MethodInfo> cache = new Dictionary<(Type, string), MethodInfo>();

        static MethodInfo Find(Type type, string message, int args)
        {
            lock (cache)
            {
                if (!cache.TryGetValue((type, message), out MethodInfo found))
                {
                    for (Type t = type; t != null && t != typeof(MonoBehaviour) && found == null; t = t.BaseType)
                    {
                        foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        {
                            if (m.Name == message && m.GetParameters().Length == args && !m.IsGenericMethodDefinition)
                            {
                                found = m;
                                break;
                            }
                        }
                    }
                    cache[(type, message)] = found;
                }
                return found;
            }
        }

        /// <summary>An exception is logged and the caller goes on, as in Unity.</summary>
        internal static void Send(MonoBehaviour mb, string message, params object[] args)
        {
            MethodInfo m = Find(mb.GetType(), message, args.Length);
            if (m == null)
            {
                return;
            }
            try
            {
                object result = m.Invoke(mb, args);
                if (result is IEnumerator routine && message == "Start")
                {
                    mb.StartCoroutine(routine);
                }
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException);
            }
        }
    }
}
