// Stand-in for the Unity engine (UnityEngine.Object, GameObject, Component, Behaviour,
// MonoBehaviour): a real object hierarchy with Unity's messages, called by name.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.StandIn;

namespace UnityEngine
{
    [Flags]
    public enum HideFlags { None = 0, HideInHierarchy = 1 }

    public class Object
    {
        internal bool destroyed;
        private string ownName;

        /// <summary>HideInHierarchy keeps an object out of the player's "show".</summary>
        public HideFlags hideFlags { get; set; }

        public virtual string name
        {
            get { return ownName; }
            set { ownName = value; }
        }

        public static bool operator ==(Object x, Object y)
        {
            bool xNull = ReferenceEquals(x, null) || x.destroyed;
            bool yNull = ReferenceEquals(y, null) || y.destroyed;
            if (xNull || yNull) return xNull && yNull;
            return ReferenceEquals(x, y);
        }

        public static bool operator !=(Object x, Object y) { return !(x == y); }

        public static implicit operator bool(Object exists) { return exists != null; }

        public override string ToString() { return name; }

        public static void Destroy(Object obj)
        {
            if (obj == null) return;
            Runtime.Current.DestroyLater(obj);
        }

        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject ?? (target as Component)?.gameObject;
            if (go == null) return;
            go.transform.root.gameObject.persistent = true;
        }

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            GameObject source = original as GameObject ?? (original as Component)?.gameObject;
            GameObject copy = Runtime.Current.Clone(source, position, rotation);
            if (original is GameObject) return copy as T;
            return copy.GetComponent(original.GetType()) as T;
        }

        public static T[] FindObjectsOfType<T>() where T : Object
        {
            return Runtime.Current.AllObjects()
                .Where(g => g.activeInHierarchy)
                .SelectMany(g => g.components)
                .OfType<T>()
                .ToArray();
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool activeSelfFlag = true;
        internal bool persistent;
        internal bool blank;
        internal int sceneHandle;
        private readonly Transform ownTransform;

        public GameObject() : this("New Game Object") { }

        public GameObject(string name) : this(name, true) { }

        internal GameObject(string name, bool register)
        {
            this.name = name;
            // Every object gets a RectTransform here, while Unity gives a new GameObject a plain
            // Transform.
            ownTransform = new RectTransform();
            ownTransform.Attach(this);
            components.Add(ownTransform);
            if (register) Runtime.Current.Register(this);
        }

        public Transform transform { get { return ownTransform; } }
        public GameObject gameObject { get { return this; } }
        public string tag { get; set; } = "Untagged";
        public bool activeSelf { get { return activeSelfFlag; } }

        public bool activeInHierarchy
        {
            get
            {
                if (destroyed) return false;
                for (Transform t = ownTransform; t != null; t = t.parent)
                    if (!t.gameObject.activeSelfFlag) return false;
                return true;
            }
        }

        public void SetActive(bool value)
        {
            if (activeSelfFlag == value) return;
            bool before = activeInHierarchy;
            activeSelfFlag = value;
            Runtime.Current.ActiveChanged(this, before);
        }

        public bool CompareTag(string tag) { return this.tag == tag; }

        public T GetComponent<T>()
        {
            Component found = components.FirstOrDefault(c => c is T && !c.destroyed);
            if (found != null) return (T)(object)found;
            // In Unity a missing component gives null and nothing is added.
            if (!typeof(Component).IsAssignableFrom(typeof(T)) || typeof(T).IsAbstract) return default(T);
            // The scene stand-in: a component the code asks for and the object lacks is the one the
            // scene would have held.
            return (T)(object)AddComponent(typeof(T));
        }

        public Component GetComponent(Type type)
        {
            return components.FirstOrDefault(c => type.IsInstanceOfType(c) && !c.destroyed);
        }

        public T[] GetComponents<T>()
        {
            return components.Where(c => c is T && !c.destroyed).Cast<T>().ToArray();
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        public Component AddComponent(Type type)
        {
            Component c = (Component)Activator.CreateInstance(type, true);
            c.Attach(this);
            components.Add(c);
            Runtime.Current.ComponentAdded(c, true);
            return c;
        }

        public void SendMessage(string methodName, object value = null)
        {
            // Unity by default logs an error when no component has the method; this stub stays
            // silent.
            foreach (Component c in components.ToArray())
                if (c is MonoBehaviour) Messages.Call(c, methodName, value == null ? new object[0] : new[] { value });
        }

        /// <summary>
        /// Unity's Find returns null when no active object has the name; this stub may return an
        /// inactive or newly made blank object.
        /// </summary>
        public static GameObject Find(string name) { return Runtime.Current.Find(name); }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            return FindGameObjectsWithTag(tag).FirstOrDefault();
        }

        /// <summary>
        /// Unity throws for a tag that is not defined; here any string simply matches or gives an
        /// empty result.
        /// </summary>
        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            return Runtime.Current.AllObjects().Where(g => g.activeInHierarchy && g.tag == tag).ToArray();
        }
    }

    public class Component : Object
    {
        private GameObject owner;

        internal virtual void Attach(GameObject go) { owner = go; }

        public GameObject gameObject { get { return owner; } }
        public Transform transform { get { return owner.transform; } }
        public override string name { get { return owner.name; } set { owner.name = value; } }
        public string tag { get { return owner.tag; } set { owner.tag = value; } }

        public bool CompareTag(string tag) { return owner.tag == tag; }
        public T GetComponent<T>() { return owner.GetComponent<T>(); }
        public Component GetComponent(Type type) { return owner.GetComponent(type); }
        public T[] GetComponents<T>() { return owner.GetComponents<T>(); }
        public void SendMessage(string methodName, object value = null) { owner.SendMessage(methodName, value); }
    }

    public class Behaviour : Component
    {
        private bool enabledFlag = true;

        public bool enabled
        {
            get { return enabledFlag; }
            set
            {
                if (enabledFlag == value) return;
                enabledFlag = value;
                if (this is MonoBehaviour mb && gameObject.activeInHierarchy && !destroyed)
                    Runtime.Current.EnabledChanged(mb, value);
            }
        }

        public bool isActiveAndEnabled { get { return enabledFlag && gameObject.activeInHierarchy; } }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken;
        internal bool started;

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            return Runtime.Current.StartCoroutine(this, routine);
        }

        public Coroutine StartCoroutine(string methodName)
        {
            return StartCoroutine((IEnumerator)Messages.Call(this, methodName, new object[0]));
        }

        public void StopCoroutine(IEnumerator routine) { Runtime.Current.StopCoroutine(this, routine); }

        public void StopCoroutine(Coroutine routine) { Runtime.Current.StopCoroutine(this, routine); }

        public void StopAllCoroutines() { Runtime.Current.StopCoroutines(this); }

        public void Invoke(string methodName, float time) { Runtime.Current.Invoke(this, methodName, time); }

        public void CancelInvoke() { Runtime.Current.CancelInvoke(this, null); }

        public void CancelInvoke(string methodName) { Runtime.Current.CancelInvoke(this, methodName); }

        public bool IsInvoking(string methodName) { return Runtime.Current.IsInvoking(this, methodName); }

        public static void print(object message) { Debug.Log(message); }
    }

    public class Transform : Component, IEnumerable
    {
        internal readonly List<Transform> children = new List<Transform>();
        private Transform parentTransform;

        public Vector3 position { get; set; }
        /// <summary>
        /// Unity's localPosition is relative to the parent; here it is the same value as position.
        /// </summary>
        public Vector3 localPosition { get { return position; } set { position = value; } }
        public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);
        public Quaternion rotation { get; set; } = Quaternion.identity;

        public Transform parent
        {
            get { return parentTransform; }
            set { SetParent(value, true); }
        }

        public Transform root
        {
            get
            {
                Transform t = this;
                while (t.parentTransform != null) t = t.parentTransform;
                return t;
            }
        }

        public int childCount { get { return children.Count; } }

        public void SetParent(Transform parent) { SetParent(parent, true); }

        /// <summary>
        /// worldPositionStays is ignored, and no position is adjusted, unlike Unity.
        /// </summary>
        public void SetParent(Transform parent, bool worldPositionStays)
        {
            if (parentTransform == parent) return;
            bool before = gameObject.activeInHierarchy;
            if (parentTransform != null) parentTransform.children.Remove(this);
            else Runtime.Current.Unroot(gameObject);
            parentTransform = parent;
            if (parent != null) parent.children.Add(this);
            else Runtime.Current.Reroot(gameObject);
            Runtime.Current.ActiveChanged(gameObject, before);
        }

        /// <summary>
        /// Unity throws for an index past the last child; this stub creates blank children up to
        /// that index.
        /// </summary>
        public Transform GetChild(int index)
        {
            // The scene stand-in: a child the scene would hold and the stand-in lacks is made blank.
            while (children.Count <= index)
            {
                GameObject child = new GameObject(gameObject.name + "." + children.Count, false);
                child.blank = true;
                child.sceneHandle = gameObject.sceneHandle;
                child.transform.parentTransform = this;
                children.Add(child.transform);
            }
            return children[index];
        }

        public Transform Find(string name)
        {
            // Unity's Find also takes a "/" path through descendants; this stub matches direct
            // child names only.
            return children.FirstOrDefault(c => c.gameObject.name == name);
        }

        public int GetSiblingIndex()
        {
            return parentTransform == null ? 0 : parentTransform.children.IndexOf(this);
        }

        public void SetAsFirstSibling()
        {
            if (parentTransform == null) return;
            parentTransform.children.Remove(this);
            parentTransform.children.Insert(0, this);
        }

        public void SetAsLastSibling()
        {
            if (parentTransform == null) return;
            parentTransform.children.Remove(this);
            parentTransform.children.Add(this);
        }

        public IEnumerator GetEnumerator() { return children.ToList().GetEnumerator(); }

        internal void AdoptWithoutEvents(Transform parent)
        {
            parentTransform = parent;
            parent?.children.Add(this);
        }
    }

    public class RectTransform : Transform
    {
        public Vector2 anchoredPosition
        {
            get { return new Vector2(position.x, position.y); }
            set { position = new Vector3(value.x, value.y, position.z); }
        }

        public Vector2 sizeDelta { get; set; }
    }
}
