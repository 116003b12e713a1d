// Stand-in for the Unity engine: GameObject, Component, Transform and RectTransform (the object tree).
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool self = true;
        // asset: a template from Resources, never in the scene; view: Find makes missing children;
        // placeholder: GetComponent adds what it is asked for; keep: survives LoadScene.
        internal bool asset, view, placeholder, keep;

        public GameObject() : this("New Game Object")
        {
        }

        public GameObject(string name) : this(name, true)
        {
        }

        internal GameObject(string name, bool root)
        {
            this.name = name;
            // Every object gets a RectTransform here, while Unity gives a plain Transform to an
            // object made with new GameObject.
            Attach(new RectTransform());
            if (root)
            {
                Driver.roots.Add(this);
            }
        }

        public Transform transform
        {
            get { return (Transform)components[0]; }
        }

        public GameObject gameObject
        {
            get { return this; }
        }

        public bool activeSelf
        {
            get { return self; }
        }

        public bool activeInHierarchy
        {
            get
            {
                for (Transform t = transform; t != null; t = t.parentT)
                {
                    if (!t.go.self || t.go.asset)
                    {
                        return false;
                    }
                }
                return true;
            }
        }

        public void SetActive(bool value)
        {
            if (self == value)
            {
                return;
            }
            bool was = activeInHierarchy;
            self = value;
            if (was != activeInHierarchy)
            {
                Activate(!was);
            }
        }

        /// <summary>Sends Awake/OnEnable or OnDisable through this subtree as it turns on or off.</summary>
        internal void Activate(bool on)
        {
            foreach (Component c in components.ToArray())
            {
                if (activeInHierarchy != on)
                {
                    return;
                }
                if (c is MonoBehaviour mb && !mb.destroyed)
                {
                    if (on)
                    {
                        mb.WakeAndEnable();
                    }
                    else
                    {
                        mb.Disable();
                        mb.StopAllCoroutines();
                    }
                }
            }
            foreach (Transform child in transform.children.ToArray())
            {
                if (child.go.self && child.parentT == transform)
                {
                    child.go.Activate(on);
                }
            }
        }

        internal void Attach(Component c)
        {
            c.go = this;
            components.Add(c);
            if (c is MonoBehaviour mb)
            {
                Driver.behaviours.Add(mb);
            }
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T), false);
        }

        internal Component AddComponent(Type type, bool fill)
        {
            if (typeof(Transform).IsAssignableFrom(type))
            {
                return transform;
            }
            var c = (Component)Activator.CreateInstance(type, true);
            Attach(c);
            if (fill)
            {
                Views.Fill(c);
            }
            if (c is MonoBehaviour mb && activeInHierarchy)
            {
                mb.WakeAndEnable();
            }
            return c;
        }

        public T GetComponent<T>()
        {
            return (T)(object)GetComponent(typeof(T));
        }

        internal Component GetComponent(Type type)
        {
            foreach (Component c in components)
            {
                if (type.IsInstanceOfType(c) && !c.destroyed)
                {
                    return c;
                }
            }
            // A placeholder object adds and returns a new component of the asked type, if that
            // type is a non-abstract Component. In Unity, GetComponent returns null when none is
            // attached.
            if (placeholder && typeof(Component).IsAssignableFrom(type) && !type.IsAbstract)
            {
                return AddComponent(type, true);
            }
            return null;
        }

        public T[] GetComponents<T>()
        {
            var list = new List<T>();
            foreach (Component c in components)
            {
                if (c is T t && !c.destroyed)
                {
                    list.Add(t);
                }
            }
            return list.ToArray();
        }

        public T GetComponentInChildren<T>(bool includeInactive = false)
        {
            T[] all = GetComponentsInChildren<T>(includeInactive);
            if (all.Length > 0)
            {
                return all[0];
            }
            return placeholder ? GetComponent<T>() : default(T);
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive = false)
        {
            var list = new List<T>();
            Collect(list, includeInactive);
            return list.ToArray();
        }

        void Collect<T>(List<T> list, bool includeInactive)
        {
            if (!includeInactive && !activeInHierarchy)
            {
                return;
            }
            foreach (Component c in components)
            {
                if (c is T t && !c.destroyed)
                {
                    list.Add(t);
                }
            }
            foreach (Transform child in transform.children)
            {
                if (!child.destroyed)
                {
                    child.go.Collect(list, includeInactive);
                }
            }
        }
    }

    public class Component : Object
    {
        internal GameObject go;

        public GameObject gameObject
        {
            get { return go; }
        }

        public Transform transform
        {
            get { return go.transform; }
        }

        public override string name
        {
            get { return go.name; }
            set { go.name = value; }
        }

        public T GetComponent<T>()
        {
            return go.GetComponent<T>();
        }

        public T[] GetComponents<T>()
        {
            return go.GetComponents<T>();
        }

        public T GetComponentInChildren<T>(bool includeInactive = false)
        {
            return go.GetComponentInChildren<T>(includeInactive);
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive = false)
        {
            return go.GetComponentsInChildren<T>(includeInactive);
        }

    }

    public class Transform : Component, IEnumerable
    {
        internal Transform parentT;
        internal readonly List<Transform> children = new List<Transform>();

        public Vector3 localScale { get; set; } = Vector3.one;

        /// <summary>
        /// Here position is a stored value with no link to the parent. In Unity the world position
        /// is derived from the parent chain and changes when a parent moves.
        /// </summary>
        public Vector3 position { get; set; }

        public Transform parent
        {
            get { return parentT; }
            set { SetParent(value); }
        }

        public int childCount
        {
            get { return children.Count; }
        }

        public Transform GetChild(int index)
        {
            return children[index];
        }

        public IEnumerator GetEnumerator()
        {
            return children.ToArray().GetEnumerator();
        }

        /// <summary>Under a view, a missing child is made as a blank placeholder.</summary>
        public Transform Find(string path)
        {
            Transform current = this;
            foreach (string part in path.Split('/'))
            {
                Transform next = null;
                foreach (Transform child in current.children)
                {
                    if (child.go.name == part && !child.destroyed)
                    {
                        next = child;
                        break;
                    }
                }
                // Under a view, a missing child is made as a placeholder instead of returning
                // null. Unity's Find returns null for any path that does not match.
                if (next == null)
                {
                    if (!current.go.view)
                    {
                        return null;
                    }
                    next = Views.Placeholder(part, current);
                }
                current = next;
            }
            return current;
        }

        public void SetParent(Transform newParent)
        {
            SetParent(newParent, true);
        }

        /// <summary>
        /// worldPositionStays is ignored, and no position or scale is adjusted. Unity recomputes
        /// local values so that the world position, rotation and scale stay the same when it is
        /// true.
        /// </summary>
        public void SetParent(Transform newParent, bool worldPositionStays)
        {
            if (newParent == parentT)
            {
                return;
            }
            bool was = go.activeInHierarchy;
            if (parentT != null)
            {
                parentT.children.Remove(this);
            }
            else
            {
                Driver.roots.Remove(go);
            }
            if (newParent != null)
            {
                AttachTo(newParent);
            }
            else
            {
                parentT = null;
                Driver.roots.Add(go);
            }
            if (go.activeInHierarchy != was)
            {
                go.Activate(!was);
            }
        }

        internal void AttachTo(Transform newParent)
        {
            parentT = newParent;
            newParent.children.Add(this);
        }

        public int GetSiblingIndex()
        {
            return parentT == null ? Driver.roots.IndexOf(go) : parentT.children.IndexOf(this);
        }

        public void SetSiblingIndex(int index)
        {
            List<Transform> list = parentT?.children;
            // A root object keeps its place here. Unity also reorders root objects within their
            // scene.
            if (list == null)
            {
                return;
            }
            list.Remove(this);
            list.Insert(Math.Max(0, Math.Min(index, list.Count)), this);
        }

        public void SetAsLastSibling()
        {
            SetSiblingIndex(int.MaxValue);
        }
    }

    public class RectTransform : Transform
    {
        public Vector2 anchoredPosition { get; set; }

        public Vector2 sizeDelta { get; set; }

        public Rect rect
        {
            // Here rect is just sizeDelta placed at the origin. In Unity it also depends on the
            // anchors, the pivot and the parent's size.
            get { return new Rect(0, 0, sizeDelta.x, sizeDelta.y); }
        }
    }
}
