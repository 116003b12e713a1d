// Stand-in for the Unity engine: Object, the base of what the engine owns (a destroyed one equals null), Instantiate and Destroy.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;
        private string objectName = "";

        public virtual string name
        {
            get { return objectName; }
            set { objectName = value; }
        }

        public static implicit operator bool(Object o)
        {
            return !ReferenceEquals(o, null) && !o.destroyed;
        }

        public static bool operator ==(Object a, Object b)
        {
            bool aNull = !a, bNull = !b;
            if (aNull || bNull)
            {
                return aNull && bNull;
            }
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public override bool Equals(object other)
        {
            if (other == null)
            {
                return destroyed;
            }
            return ReferenceEquals(this, other);
        }

        public override int GetHashCode()
        {
            return RuntimeHelpers.GetHashCode(this);
        }

        public override string ToString()
        {
            return name + " (" + GetType().FullName + ")";
        }

        public static T Instantiate<T>(T original) where T : Object
        {
            return Instantiate(original, null, false);
        }

        public static T Instantiate<T>(T original, Transform parent) where T : Object
        {
            return Instantiate(original, parent, false);
        }

        public static T Instantiate<T>(T original, Transform parent, bool worldPositionStays) where T : Object
        {
            if (!original)
            {
                throw new ArgumentException("The Object you want to instantiate is null.");
            }
            GameObject source = original is GameObject g ? g : (original as Component)?.gameObject;
            if (source == null)
            {
                // For an engine object that is neither a GameObject nor a Component, the copy is
                // shallow: its arrays, lists and other reference fields stay shared with the
                // original, unlike Unity, which copies such an object's serialized fields into new
                // ones.
                Object copy = (Object)original.MemberwiseClone();
                copy.name = original.name + "(Clone)";
                return (T)copy;
            }
            var map = new Dictionary<Object, Object>();
            GameObject clone = Cloner.CopyTree(source, map, true);
            clone.name = source.name + "(Clone)";
            Cloner.Remap(map);
            clone.transform.SetParent(parent, worldPositionStays);
            if (clone.activeInHierarchy)
            {
                clone.Activate(true);
            }
            return (T)map[original];
        }

        /// <summary>Deferred to the end of the frame, as in Unity.</summary>
        public static void Destroy(Object obj)
        {
            if (obj && !Driver.toDestroy.Contains(obj))
            {
                Driver.toDestroy.Add(obj);
            }
        }

        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target is GameObject g ? g : (target as Component)?.gameObject;
            if (go)
            {
                // A GameObject that has a parent gets its root, and so its whole tree, marked to
                // be kept; Unity instead logs a warning and keeps nothing when the object is not a
                // root.
                Transform t = go.transform;
                while (t.parent != null)
                {
                    t = t.parent;
                }
                t.gameObject.keep = true;
            }
        }
    }

    /// <summary>
    /// Instantiate's copy: the tree and its components, fields copied as a prefab's serialized
    /// ones would be, and references to objects of the original tree pointed at the copies.
    /// </summary>
    internal static class Cloner
    {
        internal static GameObject CopyTree(GameObject source, Dictionary<Object, Object> map, bool root)
        {
            var go = new GameObject(source.name, root);
            go.self = source.self;
            go.view = source.view;
            go.placeholder = source.placeholder;
            map[source] = go;
            foreach (Component c in source.components)
            {
                if (c.destroyed)
                {
                    continue;
                }
                Component copy;
                if (c is Transform st)
                {
                    copy = go.transform;
                    RectTransform rt = (RectTransform)copy, srt = st as RectTransform;
                    rt.localScale = st.localScale;
                    rt.position = st.position;
                    if (srt != null)
                    {
                        rt.anchoredPosition = srt.anchoredPosition;
                        rt.sizeDelta = srt.sizeDelta;
                    }
                }
                else
                {
                    copy = (Component)Activator.CreateInstance(c.GetType(), true);
                    go.Attach(copy);
                    CopyFields(c, copy);
                }
                map[c] = copy;
            }
            foreach (Transform child in source.transform.children)
            {
                if (!child.destroyed)
                {
                    CopyTree(child.gameObject, map, false).transform.AttachTo(go.transform);
                }
            }
            return go;
        }

        /// <summary>
        /// Values, strings and engine objects are copied, arrays and lists as new ones; delegates and
        /// [NonSerialized] fields are not. Any other object stays the copy's own when its constructor
        /// made one, else the original's is shared.
        /// </summary>
        static void CopyFields(Component from, Component to)
        {
            if (from is Behaviour b)
            {
                ((Behaviour)to).on = b.on;
            }
            foreach (FieldInfo f in Fields(from.GetType()))
            {
                // Private fields without [SerializeField] are copied here as well, along with
                // fields of types Unity cannot serialize, whereas Unity's Instantiate carries over
                // only serialized fields and leaves the others as the clone's own construction set
                // them.
                if (f.IsDefined(typeof(NonSerializedAttribute), false))
                {
                    continue;
                }
                object value = f.GetValue(from);
                Type type = f.FieldType;
                if (value == null || type.IsValueType || type == typeof(string) || value is Object)
                {
                    f.SetValue(to, value);
                }
                else if (value is Array array)
                {
                    f.SetValue(to, array.Clone());
                }
                else if (value is IList list && type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
                {
                    f.SetValue(to, Activator.CreateInstance(type, list));
                }
                else if (value is Delegate)
                {
                }
                else if (f.GetValue(to) == null)
                {
                    f.SetValue(to, value);
                }
            }
        }

        static readonly Dictionary<Type, List<FieldInfo>> fields = new Dictionary<Type, List<FieldInfo>>();

        /// <summary>The game's and UI fields of a component type, worked out once a type; the engine core's own are left out.</summary>
        internal static IEnumerable<FieldInfo> Fields(Type type)
        {
            lock (fields)
            {
                List<FieldInfo> list;
                if (!fields.TryGetValue(type, out list))
                {
                    list = new List<FieldInfo>();
                    for (Type t = type; t != null && !(t.Assembly == typeof(Object).Assembly && t.Namespace == "UnityEngine"); t = t.BaseType)
                    {
                        list.AddRange(t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly));
                    }
                    fields[type] = list;
                }
                return list;
            }
        }

        internal static void Remap(Dictionary<Object, Object> map)
        {
            foreach (Object copy in new List<Object>(map.Values))
            {
                if (copy is Component c && !(c is Transform))
                {
                    foreach (FieldInfo f in Fields(c.GetType()))
                    {
                        object value = f.GetValue(c);
                        if (value is Object o && map.TryGetValue(o, out Object mapped))
                        {
                            f.SetValue(c, mapped);
                        }
                        else if (value is IList list && !(value is Array a && a.GetType().GetElementType().IsValueType))
                        {
                            for (int i = 0; i < list.Count; i++)
                            {
                                if (list[i] is Object e && map.TryGetValue(e, out Object m))
                                {
                                    list[i] = m;
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
