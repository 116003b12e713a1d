// Stand-in for the Unity engine: assets (Resources with views and blank placeholders, Sprite, AudioClip, AudioSource, TextAsset, AssetBundle).
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
    public static class Resources
    {
        static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();

        /// <summary>
        /// A GameObject is a view (see Views); a TextAsset is read from Assets/Resources/path.txt
        /// or .xml; any other asset is a blank one named after the path.
        /// </summary>
        public static T Load<T>(string path) where T : Object
        {
            string key = typeof(T).Name + ":" + path;
            if (!loaded.TryGetValue(key, out Object asset))
            {
                if (typeof(T) == typeof(GameObject))
                {
                    asset = Views.Build(path);
                }
                else
                {
                    // Unity returns null when nothing is at the path; here every type but
                    // GameObject gets a new blank object named after the path's last part, so a
                    // missing sprite, clip or text is never null.
                    asset = (Object)Activator.CreateInstance(typeof(T), true);
                    asset.name = Path.GetFileName(path);
                    if (asset is TextAsset text)
                    {
                        foreach (string ext in new[] { ".txt", ".xml" })
                        {
                            string file = Path.Combine(Application.dataPath, "Resources", path + ext);
                            if (File.Exists(file))
                            {
                                text.text = File.ReadAllText(file);
                            }
                        }
                    }
                }
                // Every result, null included, is cached per type and path, so later loads give
                // the same object and never reread the files.
                loaded[key] = asset;
            }
            return asset as T;
        }

        /// <summary>
        /// Does nothing, unlike Unity, which frees assets no longer referenced; the cache above
        /// keeps every loaded asset alive.
        /// </summary>
        public static void UnloadUnusedAssets()
        {
        }
    }

    /// <summary>
    /// Prefabs are not written: a view is a template GameObject whose root holds the component named
    /// by the path's last part, with the children listed in Assets/Resources/path.view (one line a
    /// child, two spaces of indent a level, "name", "name: Comp1, Comp2", "name [inactive]", and a
    /// Text's label after them in quotes, "name: Text \"label\"").
    /// Missing children and unassigned serialized fields become blank placeholders.
    /// </summary>
    internal static class Views
    {
        static readonly Dictionary<string, Type> types = new Dictionary<string, Type>();
        static readonly HashSet<FieldInfo> assigned = new HashSet<FieldInfo>();
        static int depth;

        internal static GameObject Build(string path)
        {
            string name = path.Substring(path.LastIndexOf('/') + 1);
            Type type = ComponentType(name);
            string file = Path.Combine(Application.dataPath, "Resources", path + ".view");
            bool hasFile = File.Exists(file);
            if (type == null && !hasFile)
            {
                return null;
            }
            var root = new GameObject(name, false) { asset = true, view = true };
            var made = new List<Component>();
            if (hasFile)
            {
                var stack = new List<Transform> { root.transform };
                foreach (string raw in File.ReadAllLines(file))
                {
                    string line = raw.TrimEnd();
                    if (line.Trim().Length == 0)
                    {
                        continue;
                    }
                    int level = (line.Length - line.TrimStart(' ').Length) / 2;
                    line = line.Trim();
                    bool inactive = line.Contains("[inactive]");
                    line = line.Replace("[inactive]", "");
                    int quote = line.IndexOf('"');
                    string label = quote < 0 ? null : line.Substring(quote).Trim('"');
                    line = quote < 0 ? line : line.Substring(0, quote);
                    string[] parts = line.Split(':');
                    var child = new GameObject(parts[0].Trim(), false) { view = true, self = !inactive };
                    // A line indented more than one level past the line above goes under the
                    // deepest open parent: after "a" and "  b", a line "      c" (level 3) goes
                    // under b.
                    int parent = Math.Min(level, stack.Count - 1);
                    child.transform.AttachTo(stack[parent]);
                    stack.RemoveRange(parent + 1, stack.Count - parent - 1);
                    stack.Add(child.transform);
                    if (parts.Length > 1)
                    {
                        foreach (string comp in parts[1].Split(','))
                        {
                            Type t = ComponentType(comp.Trim());
                            if (t == null)
                            {
                                throw new InvalidOperationException(file + ": no component type " + comp.Trim());
                            }
                            made.Add(child.AddComponent(t, false));
                        }
                    }
                    if (label != null)
                    {
                        child.GetComponent<UI.Text>().text = label;
                    }
                }
            }
            if (type != null)
            {
                made.Insert(0, root.AddComponent(type, false));
            }
            foreach (Component c in made)
            {
                Fill(c);
            }
            return root;
        }

        internal static Type ComponentType(string name)
        {
            lock (types)
            {
                if (!types.TryGetValue(name, out Type found))
                {
                    // Unity loads all script assemblies; .NET loads one on first use.
                    Array.ForEach(Assembly.GetEntryAssembly().GetReferencedAssemblies(), r => Assembly.Load(r));
                    foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
                    {
                        foreach (Type t in TypesOf(a))
                        {
                            if ((t.Name == name || t.FullName == name) && typeof(Component).IsAssignableFrom(t) && !t.IsAbstract && !t.IsGenericTypeDefinition)
                            {
                                found = t;
                            }
                        }
                    }
                    types[name] = found;
                }
                return found;
            }
        }

        static Type[] TypesOf(Assembly a)
        {
            try
            {
                return a.GetTypes();
            }
            catch (ReflectionTypeLoadException e)
            {
                return Array.FindAll(e.Types, t => t != null);
            }
        }

        internal static Transform Placeholder(string name, Transform parent)
        {
            var go = new GameObject(name, false) { view = true, placeholder = true };
            go.transform.AttachTo(parent);
            return go.transform;
        }

        /// <summary>
        /// Serialized fields (public or [SerializeField]) of engine-object type that are null and that
        /// no code of the game assigns get what a prefab would have set: a blank placeholder child
        /// named after the field (holding the field's component), or a blank asset.
        /// </summary>
        internal static void Fill(Component c)
        {
            // Filling a placeholder's component can fill further placeholders; nesting stops after
            // five levels, and deeper fields stay null.
            if (depth > 4)
            {
                return;
            }
            depth++;
            try
            {
                foreach (FieldInfo f in Cloner.Fields(c.GetType()))
                {
                    Type ft = f.FieldType;
                    if (ft.IsArray && typeof(Object).IsAssignableFrom(ft.GetElementType()) && f.IsPublic && f.GetValue(c) == null && !Assigned(f))
                    {
                        // A prefab's list of art: one blank asset per view line named after the field.
                        int n = c.transform.children.FindAll(t => t.go.name == f.Name).Count;
                        // The count comes from children with the field's name, so with no such
                        // view line the field gets an empty array, not null.
                        var list = Array.CreateInstance(ft.GetElementType(), n);
                        for (int i = 0; i < n; i++)
                        {
                            var one = (Object)Activator.CreateInstance(ft.GetElementType(), true);
                            one.name = f.Name;
                            list.SetValue(one, i);
                        }
                        f.SetValue(c, list);
                        continue;
                    }
                    if (!typeof(Object).IsAssignableFrom(ft) || ft.IsAbstract || f.IsInitOnly || f.IsDefined(typeof(NonSerializedAttribute), false)
                        || !(f.IsPublic || f.IsDefined(typeof(SerializeField), true)) || f.GetValue(c) != null || Assigned(f))
                    {
                        continue;
                    }
                    if (ft == typeof(GameObject) || typeof(Component).IsAssignableFrom(ft))
                    {
                        // When several children share the field's name, the last one is used.
                        Transform child = null;
                        foreach (Transform t in c.transform.children)
                        {
                            if (t.go.name == f.Name)
                            {
                                child = t;
                            }
                        }
                        child = child ?? Placeholder(f.Name, c.transform);
                        f.SetValue(c, ft == typeof(GameObject) ? child.go : child.go.GetComponent(ft) ?? child.go.AddComponent(ft, true));
                    }
                    else
                    {
                        var blank = (Object)Activator.CreateInstance(ft, true);
                        blank.name = f.Name;
                        f.SetValue(c, blank);
                    }
                }
            }
            finally
            {
                depth--;
            }
        }

        /// <summary>Whether any method (not a constructor) of the field's assembly stores to the field.</summary>
        static bool Assigned(FieldInfo field)
        {
            lock (assigned)
            {
                Module module = field.Module;
                if (!scanned.Contains(module))
                {
                    scanned.Add(module);
                    foreach (Type t in TypesOf(module.Assembly))
                    {
                        foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        {
                            Scan(m, module);
                        }
                    }
                }
                return assigned.Contains(Definition(field));
            }
        }

        /// <summary>The field as its generic type definition declares it, or the field itself.</summary>
        static FieldInfo Definition(FieldInfo f)
        {
            return f.DeclaringType.IsGenericType && !f.DeclaringType.IsGenericTypeDefinition
                ? f.DeclaringType.GetGenericTypeDefinition().GetField(f.Name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)
                : f;
        }

        static readonly HashSet<Module> scanned = new HashSet<Module>();

        static void Scan(MethodInfo m, Module module)
        {
            byte[] il;
            try
            {
                il = m.GetMethodBody()?.GetILAsByteArray();
            }
            catch (Exception)
            {
                return;
            }
            if (il == null)
            {
                return;
            }
            Type[] typeArgs = m.DeclaringType.IsGenericType ? m.DeclaringType.GetGenericArguments() : null;
            Type[] methodArgs = m.IsGenericMethod ? m.GetGenericArguments() : null;
            for (int i = 0; i + 4 < il.Length; i++)
            {
                // stfld (0x7D) and stsfld (0x80) take a field token.
                if (il[i] != 0x7D && il[i] != 0x80)
                {
                    continue;
                }
                int token = BitConverter.ToInt32(il, i + 1);
                int table = token >> 24;
                if (table != 0x04 && table != 0x0A)
                {
                    continue;
                }
                try
                {
                    // A field that fails to resolve is skipped, so it counts as unassigned.
                    FieldInfo f = Definition(module.ResolveField(token, typeArgs, methodArgs));
                    if (f != null)
                    {
                        assigned.Add(f);
                    }
                }
                catch (Exception)
                {
                }
            }
        }
    }

    public class Sprite : Object
    {
    }

    public class AudioClip : Object
    {
        public float length { get; internal set; }
    }

    public class TextAsset : Object
    {
        public TextAsset()
        {
        }

        public TextAsset(string text)
        {
            this.text = text;
        }

        public string text { get; internal set; } = "";
    }

    /// <summary>Nothing is heard: a clip plays for its length (a blank clip for none), or on if it loops.</summary>
    public class AudioSource : Behaviour
    {
        float startedAt = -1;

        public AudioClip clip { get; set; }

        public bool loop { get; set; }

        public bool mute { get; set; }

        public float volume { get; set; } = 1f;

        public bool isPlaying
        {
            get { return startedAt >= 0 && clip != null && (loop || Time.time - startedAt < clip.length); }
        }

        public void Play()
        {
            startedAt = Time.time;
        }

        public void Stop()
        {
            startedAt = -1;
        }
    }

    /// <summary>A bundle is a folder of text assets; an asset's name is its file name without extension.</summary>
    public class AssetBundle : Object
    {
        string folder;

        public static AssetBundle LoadFromFile(string path)
        {
            if (path.StartsWith("file://"))
            {
                path = path.Substring("file://".Length);
            }
            if (!Directory.Exists(path))
            {
                Debug.LogError("Unable to open archive file: " + path);
                return null;
            }
            return new AssetBundle { folder = path, name = Path.GetFileName(path) };
        }

        public T LoadAsset<T>(string name) where T : Object
        {
            foreach (string file in Directory.GetFiles(folder))
            {
                // Only a TextAsset (or a base type of it) can be returned; any other T gets null
                // even when the file exists, and each call reads the file into a new TextAsset.
                if (Path.GetFileNameWithoutExtension(file) == name && typeof(T).IsAssignableFrom(typeof(TextAsset)))
                {
                    return new TextAsset(File.ReadAllText(file)) { name = name } as T;
                }
            }
            return null;
        }
    }
}
