// Stand-in for the Unity engine's screen and input: a console that prints what is on screen and takes typed commands.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Threading;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace UnityEngine
{
    /// <summary>
    /// The console screen, built on the Driver API only. A path names an object from its root by
    /// names joined with '/', "(Clone)" left out and "#n" added where siblings on screen share a
    /// name; a command takes any unique ending of a path, or the label of a button. Not part of
    /// Unity.
    /// </summary>
    public static class ScreenConsole
    {
        public const string Help =
            "show [path]            print the screen, or the part under path\n" +
            "click <path|label>     press and release a button, as a tap\n" +
            "hold <path> <seconds>  press, keep pressed while the game runs, release\n" +
            "toggle <path> on|off   set a toggle as a tap would\n" +
            "drag <path> <0..1>     drag a scrollbar to the value\n" +
            "esc                    press Escape\n" +
            "focus on|off           the window gains or loses focus\n" +
            "wait <seconds>         let the game run\n" +
            "quit";

        /// <summary>
        /// Frames keep running while a thread of its own reads the commands; one command is run a
        /// frame. Ends on quit, Application.Quit or the end of input.
        /// </summary>
        public static void Run(TextReader input, TextWriter output, bool echo)
        {
            var lines = new BlockingCollection<string>();
            var reader = new Thread(() =>
            {
                string line;
                while ((line = input.ReadLine()) != null)
                {
                    lines.Add(line);
                }
                lines.CompleteAdding();
            });
            reader.IsBackground = true;
            reader.Start();
            while (!Driver.QuitRequested && !lines.IsCompleted)
            {
                if (lines.TryTake(out string line))
                {
                    if (echo)
                    {
                        output.WriteLine("> " + line);
                    }
                    if (!Execute(line, output))
                    {
                        return;
                    }
                }
                Driver.RunFor(1f / 30);
            }
        }

        /// <summary>Runs one command; false for quit.</summary>
        public static bool Execute(string line, TextWriter output)
        {
            line = line.Trim();
            int space = line.IndexOf(' ');
            string cmd = space < 0 ? line : line.Substring(0, space);
            string rest = space < 0 ? "" : line.Substring(space + 1).Trim();
            // The last word is the value for hold, toggle and drag; a path may hold spaces.
            int last = rest.LastIndexOf(' ');
            string path = last < 0 ? rest : rest.Substring(0, last).Trim();
            string value = last < 0 ? "" : rest.Substring(last + 1);
            GameObject go;
            // A command with a missing or bad value falls through to the help.
            switch (cmd)
            {
                case "":
                    break;
                case "show":
                    Print(output, rest);
                    break;
                case "click":
                    if ((go = Target(output, rest, Clickable)) != null)
                    {
                        Driver.Click(go);
                    }
                    break;
                case "hold" when Number(value, out float held):
                    if ((go = Target(output, path, Clickable)) != null)
                    {
                        Driver.PointerDown(go);
                        Driver.RunFor(held);
                        Driver.PointerUp(go);
                    }
                    break;
                case "toggle" when value == "on" || value == "off":
                    if ((go = Target(output, path, Has<Toggle>)) != null && go.GetComponent<Toggle>().isOn != (value == "on"))
                    {
                        Driver.Click(go);
                    }
                    break;
                case "drag" when Number(value, out float v):
                    if ((go = Target(output, path, Has<Scrollbar>)) != null)
                    {
                        Driver.Drag(go.GetComponent<Scrollbar>(), v);
                    }
                    break;
                case "esc":
                    Driver.Press(KeyCode.Escape);
                    break;
                case "focus" when rest == "on" || rest == "off":
                    Driver.Focus(rest == "on");
                    break;
                case "wait" when Number(rest, out float seconds):
                    Driver.RunFor(seconds);
                    break;
                case "quit":
                    return false;
                default:
                    output.WriteLine(Help);
                    break;
            }
            return true;
        }

        static bool Number(string text, out float n)
        {
            return float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out n) && n >= 0;
        }

        /// <summary>GetComponents, since GetComponent on a placeholder would add the component.</summary>
        static bool Has<T>(GameObject go)
        {
            return go.GetComponents<T>().Length > 0;
        }

        static bool Clickable(GameObject go)
        {
            foreach (MonoBehaviour mb in go.GetComponents<MonoBehaviour>())
            {
                if (mb is IPointerClickHandler || mb is IPointerDownHandler)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>The active objects, each with its path, in the order they are on screen.</summary>
        static List<KeyValuePair<string, GameObject>> Objects()
        {
            var list = new List<KeyValuePair<string, GameObject>>();
            var roots = new List<Transform>();
            foreach (GameObject root in Driver.Roots())
            {
                roots.Add(root.transform);
            }
            Walk(roots, "", list);
            return list;
        }

        /// <summary>Only active objects are walked, so "#n" counts those on screen.</summary>
        static void Walk(List<Transform> level, string prefix, List<KeyValuePair<string, GameObject>> list)
        {
            level = level.FindAll(t => t.gameObject.activeInHierarchy);
            var count = new Dictionary<string, int>();
            foreach (Transform t in level)
            {
                string n = Name(t);
                count[n] = count.TryGetValue(n, out int c) ? c + 1 : 1;
            }
            var seen = new Dictionary<string, int>();
            foreach (Transform t in level)
            {
                string n = Name(t);
                seen[n] = seen.TryGetValue(n, out int s) ? s + 1 : 1;
                string path = prefix + n + (count[n] > 1 ? "#" + seen[n] : "");
                list.Add(new KeyValuePair<string, GameObject>(path, t.gameObject));
                var children = new List<Transform>();
                for (int i = 0; i < t.childCount; i++)
                {
                    children.Add(t.GetChild(i));
                }
                Walk(children, path + "/", list);
            }
        }

        static string Name(Transform t)
        {
            return t.name.Replace("(Clone)", "");
        }

        /// <summary>What an object shows: its text, button, toggle, scrollbar, colour or data; "" when nothing.</summary>
        static string Describe(GameObject go)
        {
            var sb = new StringBuilder();
            foreach (MonoBehaviour mb in go.GetComponents<MonoBehaviour>())
            {
                if (!mb.isActiveAndEnabled)
                {
                    continue;
                }
                if (mb is Text text && text.text.Length > 0)
                {
                    sb.Append(" \"" + text.text.Replace("\r", "").Replace("\n", "\\n") + "\"");
                }
                else if (mb is Toggle toggle)
                {
                    sb.Append(" [toggle " + (toggle.isOn ? "on" : "off") + (toggle.interactable ? "" : ", disabled") + "]");
                }
                else if (mb is Scrollbar bar)
                {
                    sb.Append(" [scrollbar " + bar.value.ToString("0.##", CultureInfo.InvariantCulture) + (bar.interactable ? "" : ", disabled") + "]");
                }
                else if (mb is Button button)
                {
                    sb.Append(button.interactable ? " [button]" : " [button, disabled]");
                }
                else if (mb is Image image && !image.color.Equals(Color.white))
                {
                    sb.Append(" [colour #" + ColorUtility.ToHtmlStringRGBA(image.color) + "]");
                }
                else if (mb is IShownData shown)
                {
                    sb.Append(" [" + shown.ShownData() + "]");
                }
                else if (!(mb is Selectable) && (mb is IPointerClickHandler || mb is IPointerDownHandler))
                {
                    sb.Append(" [tap]");
                }
            }
            return sb.ToString();
        }

        /// <summary>Prints every active object that shows something, under path when one is given.</summary>
        public static void Print(TextWriter output, string path)
        {
            string under = null;
            List<KeyValuePair<string, GameObject>> all = Objects();
            if (path.Length > 0)
            {
                GameObject go = Target(output, path, g => true);
                if (go == null)
                {
                    return;
                }
                foreach (KeyValuePair<string, GameObject> kv in all)
                {
                    if (kv.Value == go)
                    {
                        under = kv.Key;
                    }
                }
            }
            foreach (KeyValuePair<string, GameObject> kv in all)
            {
                if (under != null && kv.Key != under && !kv.Key.StartsWith(under + "/"))
                {
                    continue;
                }
                string shown = Describe(kv.Value);
                if (shown.Length > 0)
                {
                    output.WriteLine(kv.Key + shown);
                }
            }
        }

        /// <summary>
        /// The one active object passing fit whose path is path or ends with "/path"; failing that,
        /// the one passing fit at or above a text that reads path. Prints why when none or several.
        /// </summary>
        static GameObject Target(TextWriter output, string path, Predicate<GameObject> fit)
        {
            if (path.Length == 0)
            {
                output.WriteLine("a path is needed");
                return null;
            }
            List<KeyValuePair<string, GameObject>> all = Objects();
            var found = new List<KeyValuePair<string, GameObject>>();
            foreach (KeyValuePair<string, GameObject> kv in all)
            {
                if ((kv.Key == path || kv.Key.EndsWith("/" + path)) && fit(kv.Value))
                {
                    found.Add(kv);
                }
            }
            if (found.Count == 0)
            {
                foreach (KeyValuePair<string, GameObject> kv in all)
                {
                    Text[] text = kv.Value.GetComponents<Text>();
                    if (text.Length > 0 && text[0].isActiveAndEnabled && text[0].text == path)
                    {
                        for (Transform t = kv.Value.transform; t != null; t = t.parent)
                        {
                            if (fit(t.gameObject))
                            {
                                if (!found.Exists(o => o.Value == t.gameObject))
                                {
                                    found.Add(all.Find(o => o.Value == t.gameObject));
                                }
                                break;
                            }
                        }
                    }
                }
            }
            if (found.Count == 1)
            {
                return found[0].Value;
            }
            output.WriteLine(found.Count == 0 ? "nothing on screen matches: " + path : found.Count + " match: " + path);
            for (int i = 0; i < found.Count && i < 10; i++)
            {
                output.WriteLine("  " + found[i].Key);
            }
            return null;
        }
    }

    /// <summary>A widget whose data the console prints on its line, such as a chart's. Not part of Unity.</summary>
    public interface IShownData
    {
        string ShownData();
    }
}
