// Stand-in for the Unity player loop: frames on a virtual clock, Unity's messages by name,
// coroutines, Invoke, deferred Destroy, scene loading from the player's table and the scene
// stand-in rules (blank objects for what the code names and the table does not hold).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine.StandIn
{
    internal static class Messages
    {
        private static readonly Dictionary<(Type, string, int), MethodInfo> cache = new Dictionary<(Type, string, int), MethodInfo>();

        internal static MethodInfo Find(Type type, string name, int argCount)
        {
            var key = (type, name, argCount);
            if (cache.TryGetValue(key, out MethodInfo found)) return found;
            for (Type t = type; t != null && found == null; t = t.BaseType)
                found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(m => m.Name == name && m.GetParameters().Length == argCount);
            cache[key] = found;
            return found;
        }

        internal static bool Has(object target, string name, int argCount = 0)
        {
            return Find(target.GetType(), name, argCount) != null;
        }

        /// <summary>Calls a message by name, as Unity does; an exception is logged and the frame goes on.</summary>
        internal static object Call(object target, string name, object[] args)
        {
            MethodInfo m = Find(target.GetType(), name, args.Length);
            if (m == null) return null;
            return Invoke(target, m, args);
        }

        internal static object Invoke(object target, MethodInfo m, object[] args)
        {
            try
            {
                return m.Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                Runtime.Current.ReportException(e.InnerException ?? e);
                return null;
            }
        }
    }

    internal sealed class CoroutineState
    {
        internal MonoBehaviour owner;
        internal IEnumerator root;
        internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal object waitingOn;
        internal double resumeAt;
        internal bool done;
        internal Coroutine handle;
    }

    internal sealed class InvokeState
    {
        internal MonoBehaviour owner;
        internal string method;
        internal double at;
    }

    internal sealed class SceneEntry
    {
        internal string path;
        internal bool inactive;
        internal bool noTap;
        internal string[] scripts;
    }

    internal sealed class AnimationEvent
    {
        internal string objectName;
        internal string type;
        internal string method;
        internal float delay;
    }

    internal sealed class SceneDefinition
    {
        internal int index;
        internal string name;
        internal readonly List<SceneEntry> entries = new List<SceneEntry>();
        internal readonly List<AnimationEvent> events = new List<AnimationEvent>();
        // The inspector-wired UI events (a Button's onClick, an InputField's or Toggle's onValueChanged).
        internal readonly List<AnimationEvent> uiEvents = new List<AnimationEvent>();
        // "Type.Field" (or "Namespace.Type.Field") -> object path, where two scripts name different objects alike.
        internal readonly Dictionary<string, string> bindings = new Dictionary<string, string>();
    }

    internal sealed class Runtime
    {
        // One device per load context, so one Runtime per device.
        internal static readonly Runtime Current = new Runtime();

        internal const float FrameTime = 1f / 60f;

        internal readonly List<GameObject> roots = new List<GameObject>();
        private readonly List<CoroutineState> coroutines = new List<CoroutineState>();
        private readonly List<InvokeState> invokes = new List<InvokeState>();
        private readonly List<Object> destroyQueue = new List<Object>();
        private readonly Dictionary<int, SceneDefinition> scenes = new Dictionary<int, SceneDefinition>();
        private readonly List<AsyncOperation> loads = new List<AsyncOperation>();
        internal readonly List<string> errors = new List<string>();
        internal readonly List<string> log = new List<string>();

        // Kept exact (frames / 60) so that long runs keep their timers' second counts.
        internal double time;
        internal int frameCount;
        internal string deviceName = "1";
        internal string dataDir;
        internal string serverUrl;
        internal bool quitting;
        internal KeyCode keyThisFrame = KeyCode.None;
        internal KeyCode keyNextFrame = KeyCode.None;
        internal bool mouseUpThisFrame;
        internal bool mouseUpNextFrame;
        internal GameObject lastTapped;
        internal NetworkReachability reachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        internal SceneDefinition activeScene;
        private int sceneHandle;
        private int? pendingScene;
        private List<Type> scriptTypes;

        // ---- objects ----

        internal void Register(GameObject go)
        {
            go.sceneHandle = sceneHandle;
            roots.Add(go);
        }

        internal void Unroot(GameObject go) { roots.Remove(go); }

        internal void Reroot(GameObject go) { if (!roots.Contains(go)) roots.Add(go); }

        internal IEnumerable<GameObject> AllObjects()
        {
            foreach (GameObject root in roots.ToArray())
                foreach (GameObject g in Walk(root))
                    yield return g;
        }

        internal static IEnumerable<GameObject> Walk(GameObject go)
        {
            if (go.destroyed) yield break;
            yield return go;
            foreach (Transform child in go.transform.children.ToArray())
                foreach (GameObject g in Walk(child.gameObject))
                    yield return g;
        }

        internal GameObject Find(string name)
        {
            GameObject[] named = AllObjects().Where(g => g.name == name).ToArray();
            GameObject active = named.FirstOrDefault(g => g.activeInHierarchy);
            if (active != null) return active;
            // An object the stand-in made for this name stands for one the scene holds, so it is
            // found even while it is hidden.
            GameObject made = named.FirstOrDefault(g => g.blank);
            if (made != null) return made;
            // A copy made at run time ("(Clone)") is no scene object: none there means none.
            if (named.Length > 0 || name.EndsWith("(Clone)")) return null;
            return MakeBlank(name);
        }

        internal GameObject SceneObject(string name)
        {
            GameObject[] named = AllObjects().Where(g => g.name == name).ToArray();
            return named.FirstOrDefault(g => g.activeInHierarchy) ?? named.FirstOrDefault() ?? MakeBlank(name);
        }

        /// <summary>The object at that path ("Parent/Child"), made blank where it is missing.</summary>
        internal GameObject ByPath(string path)
        {
            string[] names = path.Split('/');
            GameObject go = roots.FirstOrDefault(r => r.name == names[0] && !r.destroyed) ?? MakeBlank(names[0]);
            foreach (string name in names.Skip(1))
            {
                Transform child = go.transform.Find(name);
                if (child == null)
                {
                    child = new GameObject(name, false) { blank = true, sceneHandle = sceneHandle }.transform;
                    child.AdoptWithoutEvents(go.transform);
                }
                go = child.gameObject;
            }
            return go;
        }

        internal GameObject MakeBlank(string name)
        {
            GameObject go = new GameObject(name, false);
            go.blank = true;
            go.activeSelfFlag = false;
            Register(go);
            return go;
        }

        internal void ActiveChanged(GameObject go, bool before)
        {
            bool after = go.activeInHierarchy;
            if (before == after) return;
            foreach (GameObject g in Walk(go).ToArray())
            {
                if (!after)
                {
                    if (!g.activeSelfFlag && g != go) continue;
                    foreach (MonoBehaviour mb in g.components.OfType<MonoBehaviour>().ToArray())
                    {
                        if (mb.enabled) Messages.Call(mb, "OnDisable", new object[0]);
                        StopCoroutines(mb);
                    }
                }
                else if (g.activeInHierarchy)
                {
                    foreach (MonoBehaviour mb in g.components.OfType<MonoBehaviour>().ToArray())
                        Wake(mb);
                    FireAnimationEvents(g);
                }
            }
        }

        internal void EnabledChanged(MonoBehaviour mb, bool enabled)
        {
            if (enabled) Wake(mb);
            else Messages.Call(mb, "OnDisable", new object[0]);
        }

        private void Wake(MonoBehaviour mb)
        {
            if (mb.destroyed) return;
            if (!mb.awoken)
            {
                mb.awoken = true;
                Messages.Call(mb, "Awake", new object[0]);
            }
            if (mb.enabled && mb.gameObject.activeInHierarchy) Messages.Call(mb, "OnEnable", new object[0]);
        }

        internal void ComponentAdded(Component c, bool wake)
        {
            if (c is MonoBehaviour mb)
            {
                FillSerializedFields(mb);
                if (wake && mb.gameObject.activeInHierarchy) Wake(mb);
            }
        }

        /// <summary>
        /// The scene stand-in: a serialized field left null gets the scene object of the field's
        /// name (XObjesi means object X); a Sprite field a blank sprite named after it; a
        /// component field that component on the object of that name.
        /// </summary>
        internal void FillSerializedFields(MonoBehaviour mb)
        {
            // In Unity an unassigned reference field stays null, or a fake null that equals null;
            // here it is filled.
            for (Type t = mb.GetType(); t != null && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if ((!f.IsPublic && f.GetCustomAttribute<SerializeField>() == null) || f.IsNotSerialized) continue;
                    if (f.IsInitOnly || f.GetValue(mb) != null) continue;
                    string objectName = f.Name.EndsWith("Objesi") && f.Name.Length > 6 ? f.Name.Substring(0, f.Name.Length - 6) : f.Name;
                    string bound = null;
                    if (activeScene != null && !activeScene.bindings.TryGetValue(t.FullName + "." + f.Name, out bound))
                        activeScene.bindings.TryGetValue(t.Name + "." + f.Name, out bound);
                    if (f.FieldType == typeof(GameObject))
                        f.SetValue(mb, bound != null ? ByPath(bound) : SceneObject(objectName));
                    else if (f.FieldType == typeof(Sprite))
                        f.SetValue(mb, new Sprite(f.Name));
                    else if (typeof(Component).IsAssignableFrom(f.FieldType) && !f.FieldType.IsAbstract)
                    {
                        GameObject go = bound != null ? ByPath(bound) : SceneObject(objectName);
                        f.SetValue(mb, go.GetComponent(f.FieldType) ?? go.AddComponent(f.FieldType));
                    }
                }
            }
        }

        internal GameObject Clone(GameObject source, Vector3 position, Quaternion rotation)
        {
            var map = new Dictionary<object, object>();
            GameObject copy = CopyTree(source, null, map);
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            copy.name = source.name + "(Clone)";
            // A blank original stands for a prefab asset: its copies are shown.
            if (source.blank) copy.activeSelfFlag = true;
            foreach (var pair in map)
            {
                if (!(pair.Value is MonoBehaviour mb)) continue;
                // Every instance field is copied, private and non-serialized ones included, while
                // Unity's Instantiate carries over only serialized state.
                for (Type t = mb.GetType(); t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                    foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        object v = f.GetValue(pair.Key);
                        if (v != null && map.TryGetValue(v, out object mapped)) v = mapped;
                        if (!f.IsInitOnly) f.SetValue(mb, v);
                    }
            }
            Register(copy);
            if (copy.activeInHierarchy)
                foreach (GameObject g in Walk(copy).ToArray())
                    if (g.activeInHierarchy)
                    {
                        foreach (MonoBehaviour mb in g.components.OfType<MonoBehaviour>().ToArray()) Wake(mb);
                        FireAnimationEvents(g);
                    }
            return copy;
        }

        private GameObject CopyTree(GameObject source, Transform parent, Dictionary<object, object> map)
        {
            GameObject copy = new GameObject(source.name, false);
            copy.activeSelfFlag = source.activeSelfFlag;
            copy.tag = source.tag;
            copy.sceneHandle = sceneHandle;
            map[source] = copy;
            map[source.transform] = copy.transform;
            copy.transform.localScale = source.transform.localScale;
            // Child rotations are not copied, so copied children keep the identity rotation, while
            // Unity's Instantiate keeps them.
            copy.transform.position = source.transform.position;
            copy.transform.AdoptWithoutEvents(parent);
            foreach (Component c in source.components)
            {
                if (c is Transform || c.destroyed) continue;
                Component cc = (Component)Activator.CreateInstance(c.GetType(), true);
                cc.Attach(copy);
                copy.components.Add(cc);
                map[c] = cc;
                if (!(c is MonoBehaviour))
                    for (Type t = c.GetType(); t != null && t != typeof(Object); t = t.BaseType)
                        foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                            if (f.Name != "owner" && !f.IsInitOnly) f.SetValue(cc, f.GetValue(c));
                if (cc is Behaviour b && c is Behaviour ob) b.enabled = ob.enabled;
            }
            foreach (Transform child in source.transform.children)
                CopyTree(child.gameObject, copy.transform, map);
            return copy;
        }

        internal void DestroyLater(Object obj)
        {
            if (!destroyQueue.Contains(obj)) destroyQueue.Add(obj);
        }

        private void ProcessDestroys()
        {
            while (destroyQueue.Count > 0)
            {
                Object[] batch = destroyQueue.ToArray();
                destroyQueue.Clear();
                foreach (Object o in batch) DestroyNow(o);
            }
        }

        internal void DestroyNow(Object obj)
        {
            if (obj.destroyed) return;
            if (obj is GameObject go)
            {
                bool wasActive = go.activeInHierarchy;
                foreach (GameObject g in Walk(go).Reverse().ToArray())
                {
                    foreach (MonoBehaviour mb in g.components.OfType<MonoBehaviour>().ToArray())
                    {
                        if (wasActive && g.activeInHierarchy && mb.enabled) Messages.Call(mb, "OnDisable", new object[0]);
                        if (mb.awoken) Messages.Call(mb, "OnDestroy", new object[0]);
                        Forget(mb);
                        mb.destroyed = true;
                    }
                    foreach (Component c in g.components) c.destroyed = true;
                    g.destroyed = true;
                }
                if (go.transform.parent != null) go.transform.parent.children.Remove(go.transform);
                roots.Remove(go);
            }
            else if (obj is Component c)
            {
                if (c is MonoBehaviour mb)
                {
                    if (mb.isActiveAndEnabled) Messages.Call(mb, "OnDisable", new object[0]);
                    if (mb.awoken) Messages.Call(mb, "OnDestroy", new object[0]);
                    Forget(mb);
                }
                c.destroyed = true;
                c.gameObject.components.Remove(c);
            }
            else obj.destroyed = true;
        }

        private void Forget(MonoBehaviour mb)
        {
            StopCoroutines(mb);
            invokes.RemoveAll(i => i.owner == mb);
        }

        // ---- coroutines and Invoke ----

        internal Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            if (routine == null) return null;
            if (!owner.gameObject.activeInHierarchy)
            {
                Debug.Log("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
                return null;
            }
            var state = new CoroutineState { owner = owner, root = routine };
            state.handle = new Coroutine(state);
            state.stack.Push(routine);
            coroutines.Add(state);
            Advance(state);
            return state.handle;
        }

        private void Advance(CoroutineState state)
        {
            while (!state.done && state.stack.Count > 0)
            {
                IEnumerator top = state.stack.Peek();
                bool more;
                try
                {
                    more = top.MoveNext();
                }
                catch (Exception e)
                {
                    ReportException(e);
                    state.done = true;
                    break;
                }
                if (state.done) break;
                if (!more)
                {
                    state.stack.Pop();
                    continue;
                }
                object y = top.Current;
                if (y is IEnumerator nested)
                {
                    state.stack.Push(nested);
                    continue;
                }
                state.waitingOn = y;
                if (y is WaitForSeconds w) state.resumeAt = time + w.seconds;
                state.resumeAt = y is WaitForSeconds ? state.resumeAt : time + FrameTime / 2;
                return;
            }
            state.done = true;
            coroutines.Remove(state);
        }

        private bool Ready(CoroutineState s)
        {
            object y = s.waitingOn;
            if (y is Coroutine c) return c.state == null || c.state.done;
            if (y is AsyncOperation op) return op.isDone;
            if (y is CustomYieldInstruction cy) return !cy.keepWaiting;
            return time >= s.resumeAt;
        }

        private void RunCoroutines()
        {
            foreach (CoroutineState s in coroutines.ToArray())
            {
                if (s.done || s.owner.destroyed) continue;
                if (Ready(s)) Advance(s);
            }
        }

        internal void StopCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            foreach (CoroutineState s in coroutines.Where(c => c.owner == owner && c.root == routine).ToArray()) Stop(s);
        }

        internal void StopCoroutine(MonoBehaviour owner, Coroutine routine)
        {
            if (routine?.state != null) Stop(routine.state);
        }

        internal void StopCoroutines(MonoBehaviour owner)
        {
            foreach (CoroutineState s in coroutines.Where(c => c.owner == owner).ToArray()) Stop(s);
        }

        private void Stop(CoroutineState s)
        {
            s.done = true;
            coroutines.Remove(s);
        }

        internal void Invoke(MonoBehaviour owner, string method, float delay)
        {
            invokes.Add(new InvokeState { owner = owner, method = method, at = time + Math.Max(delay, 0f) });
        }

        internal void CancelInvoke(MonoBehaviour owner, string method)
        {
            invokes.RemoveAll(i => i.owner == owner && (method == null || i.method == method));
        }

        internal bool IsInvoking(MonoBehaviour owner, string method)
        {
            return invokes.Any(i => i.owner == owner && i.method == method);
        }

        private void RunInvokes()
        {
            foreach (InvokeState i in invokes.Where(i => i.at <= time + 1e-4f).OrderBy(i => i.at).ToArray())
            {
                if (!invokes.Remove(i) || i.owner.destroyed) continue;
                Messages.Call(i.owner, i.method, new object[0]);
            }
        }

        // ---- animation events of the player's table ----

        private void FireAnimationEvents(GameObject g)
        {
            if (activeScene == null) return;
            foreach (AnimationEvent e in activeScene.events.Where(e => e.objectName == g.name))
            {
                // The animated object's own script first, as its animation calls it.
                MonoBehaviour target = new[] { g }.Concat(AllObjects()).SelectMany(o => o.components).OfType<MonoBehaviour>()
                    .FirstOrDefault(c => c.GetType().Name == e.type || c.GetType().FullName == e.type);
                if (target != null) invokes.Add(new InvokeState { owner = target, method = e.method, at = time + e.delay });
            }
        }

        // ---- frames ----

        internal void Frame()
        {
            frameCount++;
            time = frameCount / 60.0;
            keyThisFrame = keyNextFrame;
            keyNextFrame = KeyCode.None;
            mouseUpThisFrame = mouseUpNextFrame;
            mouseUpNextFrame = false;

            List<MonoBehaviour> live = AllObjects().Where(g => g.activeInHierarchy)
                .SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
            foreach (MonoBehaviour mb in live)
            {
                if (mb.started || mb.destroyed || !mb.isActiveAndEnabled) continue;
                mb.started = true;
                object r = Messages.Call(mb, "Start", new object[0]);
                if (r is IEnumerator e) StartCoroutine(mb, e);
            }
            foreach (MonoBehaviour mb in live)
                if (mb.started && !mb.destroyed && mb.isActiveAndEnabled) Messages.Call(mb, "Update", new object[0]);
            RunCoroutines();
            RunInvokes();
            ProcessDestroys();
            foreach (AsyncOperation op in loads.ToArray()) op.Step();
            if (pendingScene.HasValue)
            {
                int index = pendingScene.Value;
                pendingScene = null;
                LoadNow(index);
            }
        }

        internal void ReportException(Exception e)
        {
            string text = e.GetType().Name + ": " + e.Message + "\n" + e.StackTrace;
            errors.Add(text);
            Debug.LogError(text);
        }

        // ---- scenes ----

        internal void DefineScene(int index, string name, string table)
        {
            var def = new SceneDefinition { index = index, name = name };
            foreach (string raw in table.Split('\n'))
            {
                string line = raw.Trim();
                if (line.Length == 0 || line.StartsWith("#")) continue;
                if (line.StartsWith("bind "))
                {
                    // bind Type.Field: Parent/Child
                    string[] parts = line.Substring(5).Split(new[] { ':' }, 2);
                    def.bindings[parts[0].Trim()] = parts[1].Trim();
                    continue;
                }
                if (line.StartsWith("on ") || line.StartsWith("ui "))
                {
                    // on OBJECT: Type.Method SECONDS, or ui OBJECT: Type.Method
                    string[] parts = line.Substring(3).Split(new[] { ':' }, 2);
                    string[] call = parts[1].Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
                    int dot = call[0].LastIndexOf('.');
                    (line.StartsWith("on ") ? def.events : def.uiEvents).Add(new AnimationEvent
                    {
                        objectName = parts[0].Trim(),
                        type = call[0].Substring(0, dot),
                        method = call[0].Substring(dot + 1),
                        delay = call.Length > 1 ? float.Parse(call[1], System.Globalization.CultureInfo.InvariantCulture) : 0f
                    });
                    continue;
                }
                string[] halves = line.Split(new[] { ':' }, 2);
                string head = halves[0].Trim();
                bool noTap = head.EndsWith("[no tap]");
                if (noTap) head = head.Substring(0, head.Length - "[no tap]".Length).Trim();
                var entry = new SceneEntry
                {
                    noTap = noTap,
                    inactive = head.EndsWith("[inactive]"),
                    scripts = halves.Length > 1 ? halves[1].Split(new[] { ' ', ',' }, StringSplitOptions.RemoveEmptyEntries) : new string[0]
                };
                entry.path = entry.inactive ? head.Substring(0, head.Length - "[inactive]".Length).Trim() : head;
                def.entries.Add(entry);
            }
            scenes[index] = def;
        }

        /// <summary>Whether the scene wires that method of that script to a UI event.</summary>
        internal bool Wired(MonoBehaviour mb, string method)
        {
            return activeScene != null && activeScene.uiEvents.Any(e => e.objectName == mb.gameObject.name && e.method == method
                && (e.type == mb.GetType().Name || e.type == mb.GetType().FullName));
        }

        internal void RequestScene(int index)
        {
            if (!scenes.ContainsKey(index)) throw new ArgumentException("Scene with build index " + index + " is not in the player's table");
            pendingScene = index;
        }

        internal AsyncOperation RequestSceneAsync(int index)
        {
            if (!scenes.ContainsKey(index)) throw new ArgumentException("Scene with build index " + index + " is not in the player's table");
            var op = new AsyncOperation(index);
            loads.Add(op);
            return op;
        }

        internal void AsyncReady(AsyncOperation op)
        {
            loads.Remove(op);
            pendingScene = op.sceneIndex;
        }

        internal void LoadNow(int index)
        {
            foreach (GameObject root in roots.ToArray())
                if (!root.persistent) DestroyNow(root);
            foreach (AsyncOperation op in loads) op.Abandon();
            loads.Clear();
            coroutines.RemoveAll(c => c.owner.destroyed);
            sceneHandle++;
            SceneDefinition def = scenes[index];
            activeScene = def;
            Debug.Log("[scene " + index + " " + def.name + "]");

            var added = new List<(GameObject, MonoBehaviour)>();
            var built = new Dictionary<string, GameObject>();
            foreach (SceneEntry e in def.entries)
            {
                GameObject go = BuildPath(e.path, built);
                if (e.inactive) go.activeSelfFlag = false;
                if (e.noTap) go.AddComponent<BoxCollider2D>().enabled = false;
            }
            foreach (SceneEntry e in def.entries)
            {
                GameObject go = built[e.path];
                foreach (string script in e.scripts)
                {
                    Type t = ScriptType(script);
                    var mb = (MonoBehaviour)Activator.CreateInstance(t, true);
                    mb.Attach(go);
                    go.components.Add(mb);
                    added.Add((go, mb));
                }
            }
            foreach (var (_, mb) in added) FillSerializedFields(mb);
            foreach (var (go, mb) in added)
                if (go.activeInHierarchy) Wake(mb);
            foreach (GameObject go in built.Values.ToArray())
                if (go.activeInHierarchy) FireAnimationEvents(go);
        }

        private GameObject BuildPath(string path, Dictionary<string, GameObject> built)
        {
            if (built.TryGetValue(path, out GameObject found)) return found;
            int slash = path.LastIndexOf('/');
            GameObject go = new GameObject(path.Substring(slash + 1), false);
            go.sceneHandle = sceneHandle;
            if (slash < 0) roots.Add(go);
            else go.transform.AdoptWithoutEvents(BuildPath(path.Substring(0, slash), built).transform);
            built[path] = go;
            return go;
        }

        internal Type ScriptType(string name)
        {
            if (scriptTypes == null)
            {
                var context = System.Runtime.Loader.AssemblyLoadContext.GetLoadContext(typeof(Runtime).Assembly);
                scriptTypes = context.Assemblies.Concat(AppDomain.CurrentDomain.GetAssemblies()
                        .Where(a => System.Runtime.Loader.AssemblyLoadContext.GetLoadContext(a) == context))
                    .Distinct()
                    .SelectMany(a => { try { return a.GetTypes(); } catch (ReflectionTypeLoadException e) { return e.Types.Where(x => x != null); } })
                    .Where(x => typeof(MonoBehaviour).IsAssignableFrom(x))
                    .ToList();
            }
            Type[] matches = scriptTypes.Where(x => x.FullName == name).ToArray();
            if (matches.Length == 0) matches = scriptTypes.Where(x => x.Name == name).ToArray();
            if (matches.Length != 1) throw new ArgumentException("Script '" + name + "' matches " + matches.Length + " classes");
            return matches[0];
        }

        internal void Quit()
        {
            quitting = true;
            foreach (MonoBehaviour mb in AllObjects().SelectMany(g => g.components.OfType<MonoBehaviour>()).ToArray())
                Messages.Call(mb, "OnApplicationQuit", new object[0]);
        }

        internal void Pause(bool paused)
        {
            foreach (MonoBehaviour mb in AllObjects().SelectMany(g => g.components.OfType<MonoBehaviour>()).ToArray())
                Messages.Call(mb, "OnApplicationPause", new object[] { paused });
        }
    }
}
