// Stand-in for the Unity player's side of the engine: what the start (stubs/UnityPlayer) and the
// tests call on one device. Only strings and numbers cross this surface, so a device can live in
// its own load context.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine.UI;

namespace UnityEngine.StandIn
{
    public static class Host
    {
        private static Runtime R { get { return Runtime.Current; } }

        /// <summary>Sets the device up: its name, PlayerPrefs folder and game server URL.</summary>
        public static void Start(string deviceName, string dataDir, string serverUrl)
        {
            CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
            R.deviceName = deviceName;
            R.dataDir = dataDir;
            R.serverUrl = serverUrl;
        }

        /// <summary>Adds a scene to the build: one line an object ("Parent/Child [inactive]: Script ..."),
        /// or an animation event ("on OBJECT: Type.Method SECONDS").</summary>
        public static void DefineScene(int index, string name, string table) { R.DefineScene(index, name, table); }

        private static readonly Dictionary<string, string> settings = new Dictionary<string, string>();

        /// <summary>A setting of this device that a stand-in reads (e.g. "fb": the Facebook user it signs in as).</summary>
        public static void SetSetting(string key, string value) { settings[key] = value; }

        public static string Setting(string key) { return settings.TryGetValue(key, out string v) ? v : null; }

        public static string DeviceName { get { return R.deviceName; } }

        public static void LoadScene(int index) { R.LoadNow(index); }

        public static void Frame() { R.Frame(); }

        public static float Time { get { return (float)R.time; } }

        public static bool Quitting { get { return R.quitting; } }

        public static int ErrorCount { get { return R.errors.Count; } }

        public static string Errors { get { return string.Join("\n", R.errors); } }

        /// <summary>Everything the device logged (Debug.Log and what Application prints).</summary>
        public static string Log { get { return string.Join("\n", R.log); } }

        public static void Quit() { R.Quit(); }

        public static void SetNet(bool on)
        {
            R.reachability = on ? NetworkReachability.ReachableViaLocalAreaNetwork : NetworkReachability.NotReachable;
        }

        public static void PressKey(string key)
        {
            if (!Enum.TryParse(key, true, out KeyCode code)) throw new ArgumentException("unknown key " + key);
            R.keyNextFrame = code;
        }

        /// <summary>Active objects of that name, in the order show lists them.</summary>
        private static List<GameObject> Named(string name)
        {
            return Shown().Where(g => g.name == name).ToList();
        }

        private static IEnumerable<GameObject> Shown()
        {
            foreach (GameObject root in R.roots.ToArray())
                foreach (GameObject g in Runtime.Walk(root))
                    if (g.activeInHierarchy) yield return g;
        }

        private static GameObject Pick(string target)
        {
            string name = target;
            int k = 1;
            int hash = target.LastIndexOf('#');
            if (hash > 0 && int.TryParse(target.Substring(hash + 1), out k)) name = target.Substring(0, hash);
            else k = 1;
            List<GameObject> found = Named(name);
            if (found.Count < k || k < 1) throw new ArgumentException("no active object " + target);
            return found[k - 1];
        }

        /// <summary>A tap: OnMouseDown, OnMouseUp, OnMouseUpAsButton of the object's scripts.</summary>
        public static string Click(string target)
        {
            // Unity sends these mouse messages only to an object whose collider is under the
            // pointer; here a tap also reaches an object with no collider at all, and only a
            // disabled BoxCollider2D refuses it.
            GameObject go = Pick(target);
            BoxCollider2D collider = go.components.OfType<BoxCollider2D>().FirstOrDefault();
            if (collider != null && !collider.enabled) return "refused: the collider of " + target + " is disabled";
            R.lastTapped = go;
            R.mouseUpNextFrame = true;
            foreach (string message in new[] { "OnMouseDown", "OnMouseUp", "OnMouseUpAsButton" })
                foreach (MonoBehaviour mb in go.components.OfType<MonoBehaviour>().ToArray())
                    if (!mb.destroyed && mb.isActiveAndEnabled) Messages.Call(mb, message, new object[0]);
            return "clicked " + target;
        }

        /// <summary>What Unity calls from a UI event that the scene table wires: TYPE.Method or OBJECT.Method.</summary>
        public static string Call(string target, string argument)
        {
            int dot = target.LastIndexOf('.');
            if (dot < 0) throw new ArgumentException("call needs NAME.Method");
            string owner = target.Substring(0, dot), method = target.Substring(dot + 1);
            List<MonoBehaviour> scripts = Shown().SelectMany(g => g.components.OfType<MonoBehaviour>())
                .Where(c => c.GetType().Name == owner || c.GetType().FullName == owner).Take(1).ToList();
            if (scripts.Count == 0)
                scripts = Named(owner).Take(1).SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
            int calls = 0;
            foreach (MonoBehaviour mb in scripts)
            {
                MethodInfo m = Messages.Find(mb.GetType(), method, argument == null ? 0 : 1) ?? Messages.Find(mb.GetType(), method, 0);
                // A locked Selectable (Toggle, InputField) fires no event.
                if (m == null || !R.Wired(mb, method) || mb.gameObject.components.OfType<Selectable>().Any(s => !s.interactable)) continue;
                object[] args;
                try
                {
                    args = m.GetParameters().Length == 0 ? new object[0]
                        : new[] { Convert.ChangeType(argument, m.GetParameters()[0].ParameterType, CultureInfo.InvariantCulture) };
                }
                catch (Exception e) when (e is FormatException || e is InvalidCastException || e is OverflowException)
                {
                    throw new ArgumentException(argument + " does not fit " + target);
                }
                Messages.Invoke(mb, m, args);
                calls++;
            }
            if (calls == 0) throw new ArgumentException("no wired UI event " + target + " is active");
            return "called " + target;
        }

        /// <summary>Puts text into the object's InputField, else its Text.</summary>
        public static string Type(string target, string text)
        {
            GameObject go = Pick(target);
            InputField field = go.components.OfType<InputField>().FirstOrDefault();
            if (field != null) field.text = text;
            else go.GetComponent<Text>().text = text;
            return "typed into " + target;
        }

        /// <summary>The screen: active objects as an indented tree with what they show.</summary>
        public static string Show(string target)
        {
            var sb = new StringBuilder();
            if (string.IsNullOrEmpty(target))
                foreach (GameObject root in R.roots.ToArray()) Describe(root, 0, sb);
            else
                Describe(Pick(target), 0, sb);
            return sb.ToString();
        }

        private static void Describe(GameObject go, int depth, StringBuilder sb)
        {
            if (!go.activeInHierarchy || (go.hideFlags & HideFlags.HideInHierarchy) != 0) return;
            sb.Append(' ', depth * 2).Append(go.name);
            Vector3 p = go.transform.position;
            if (p.x != 0 || p.y != 0) sb.Append(" at=").Append(p.x.ToString(CultureInfo.InvariantCulture)).Append(',').Append(p.y.ToString(CultureInfo.InvariantCulture));
            foreach (Component c in go.components)
            {
                switch (c)
                {
                    case InputField f: sb.Append(" input=\"").Append(f.text).Append('"'); break;
                    case Text t when t.text.Length > 0 && t.enabled: sb.Append(" text=\"").Append(t.text.Replace("\n", "\\n")).Append('"'); break;
                    case TextMesh t when t.text.Length > 0: sb.Append(" text=\"").Append(t.text.Replace("\n", "\\n")).Append('"'); break;
                    case Image i when i.sprite != null && i.enabled: sb.Append(" sprite=").Append(i.sprite.name); break;
                    case SpriteRenderer s when s.sprite != null: sb.Append(" sprite=").Append(s.sprite.name); break;
                    case Toggle t: sb.Append(t.isOn ? " on" : " off").Append(t.interactable ? "" : " (locked)"); break;
                    case BoxCollider2D b when !b.enabled: sb.Append(" (no tap)"); break;
                    case MonoBehaviour mb:
                        PropertyInfo type = mb.GetType().GetProperty("Type"), no = mb.GetType().GetProperty("No");
                        if (type != null && no != null) sb.Append(" card=").Append(type.GetValue(mb)).Append(no.GetValue(mb));
                        break;
                }
            }
            sb.Append('\n');
            foreach (Transform child in go.transform.children.ToArray()) Describe(child.gameObject, depth + 1, sb);
        }

        /// <summary>Whether an active object of that name is on screen.</summary>
        public static bool IsShown(string name) { return Named(name).Count > 0; }
    }
}
