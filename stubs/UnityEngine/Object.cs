// Stand-in for the Unity engine (namespace UnityEngine), written from the game's calls:
// the object model — Object, GameObject, Component, Behaviour, MonoBehaviour.
// Lifecycle, coroutines, invokes, destroy and placeholders are run by EngineLoop (EngineLoop.cs).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        static int nextId = 1;
        internal int id = nextId++;
        internal bool destroyed;
        string objectName;
        public virtual string name { get { return objectName; } set { objectName = value; } }
        public override string ToString() { return name + " (" + GetType().Name + ")"; }

        public static bool operator ==(Object a, Object b)
        {
            bool aNull = a is null || a.destroyed, bNull = b is null || b.destroyed;
            if (aNull || bNull) return aNull && bNull;
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public static implicit operator bool(Object o) { return !(o is null) && !o.destroyed; }
        public override bool Equals(object other) { return ReferenceEquals(this, other) || (other == null && destroyed); }
        public override int GetHashCode() { return id; }

        internal Object ShallowCopy()
        {
            Object copy = (Object)MemberwiseClone();
            copy.id = nextId++;
            copy.destroyed = false;
            return copy;
        }

        public static Object Instantiate(Object original) { return EngineLoop.Instantiate(original, null, false, null, null); }
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) { return EngineLoop.Instantiate(original, null, false, position, rotation); }
        public static T Instantiate<T>(T original) where T : Object { return (T)EngineLoop.Instantiate(original, null, false, null, null); }
        public static T Instantiate<T>(T original, Transform parent) where T : Object { return (T)EngineLoop.Instantiate(original, parent, false, null, null); }
        public static T Instantiate<T>(T original, Transform parent, bool worldPositionStays) where T : Object { return (T)EngineLoop.Instantiate(original, parent, worldPositionStays, null, null); }
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object { return (T)EngineLoop.Instantiate(original, null, false, position, rotation); }

        public static void Destroy(Object obj) { EngineLoop.Destroy(obj, 0f); }
        public static void Destroy(Object obj, float t) { EngineLoop.Destroy(obj, t); }
        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject ?? (target as Component)?.gameObject;
            // Unity warns and ignores a GameObject that is not a root, but this stub marks the
            // root of whatever object it is given as kept across loads.
            if (!(go is null)) go.transform.root.gameObject.dontDestroyOnLoad = true;
        }

        public static T FindObjectOfType<T>() where T : Object { return (T)FindObjectOfType(typeof(T)); }
        public static Object FindObjectOfType(Type type)
        {
            foreach (Object o in EngineLoop.FindObjects(type)) return o;
            return null;
        }
        public static T[] FindObjectsOfType<T>() where T : Object
        {
            List<T> list = new List<T>();
            foreach (Object o in EngineLoop.FindObjects(typeof(T))) list.Add((T)o);
            return list.ToArray();
        }
    }

    public sealed class GameObject : Object
    {
        internal List<Component> components = new List<Component>();
        internal RectTransform rectTransform;
        internal bool activeSelfValue = true;
        internal bool dontDestroyOnLoad;
        // Made from a placeholder (blank scene root, blank prefab, blank field filler): GetComponent adds what is missing.
        internal bool placeholder;
        internal int placeholderDepth;
        // Part of a blank prefab or of a copy of one, or a blank button: Transform.Find gives a blank child for a path it lacks.
        internal bool prefab;
        // A prefab held as an asset (Resources.Load): not in the scene, no lifecycle until instantiated.
        internal bool isAsset;

        public string tag = "Untagged";

        public GameObject(string name)
        {
            this.name = name;
            // In Unity a GameObject gets a plain Transform, and a RectTransform only where a UI
            // object needs one; here every object starts with a RectTransform as its transform.
            rectTransform = new RectTransform();
            rectTransform.gameObject = this;
            components.Add(rectTransform);
            EngineLoop.Register(this);
        }

        public Transform transform { get { return rectTransform; } }
        public GameObject gameObject { get { return this; } }
        public bool activeSelf { get { return activeSelfValue; } }
        public bool activeInHierarchy
        {
            get
            {
                if (destroyed || !activeSelfValue) return false;
                Transform parent = rectTransform.parentTransform;
                return parent is null ? !isAsset : parent.gameObject.activeInHierarchy;
            }
        }

        public void SetActive(bool value)
        {
            if (activeSelfValue == value) return;
            bool was = activeInHierarchy;
            activeSelfValue = value;
            bool now = activeInHierarchy;
            if (was != now) EngineLoop.ActiveChanged(this, now);
        }

        public Component AddComponent(Type type) { return EngineLoop.AddComponent(this, type); }
        public T AddComponent<T>() where T : Component { return (T)EngineLoop.AddComponent(this, typeof(T)); }

        internal Component FindComponent(Type type)
        {
            foreach (Component c in components)
                if (!c.destroyed && type.IsInstanceOfType(c)) return c;
            return null;
        }
        public Component GetComponent(Type type)
        {
            Component c = FindComponent(type);
            // In Unity GetComponent gives null when the component is missing; here a placeholder
            // object quietly adds the component instead, whenever EngineLoop.CanAdd allows that
            // type.
            if (c is null && placeholder && EngineLoop.CanAdd(type)) c = AddComponent(type);
            return c;
        }
        public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }
        public T[] GetComponents<T>()
        {
            List<T> list = new List<T>();
            foreach (Component c in components) if (!c.destroyed && c is T t) list.Add(t);
            return list.ToArray();
        }
        public T GetComponentInChildren<T>()
        {
            Component c = EngineLoop.FindInChildren(this, typeof(T), false);
            // As with GetComponent, a placeholder adds the missing component here, where Unity
            // would give null.
            if (c is null && placeholder && EngineLoop.CanAdd(typeof(T))) c = AddComponent(typeof(T));
            return (T)(object)c;
        }
        public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }
        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            List<T> list = new List<T>();
            EngineLoop.CollectInChildren(this, includeInactive, list);
            return list.ToArray();
        }
        public T GetComponentInParent<T>()
        {
            for (Transform t = transform; !(t is null); t = t.parentTransform)
            {
                Component c = t.gameObject.FindComponent(typeof(T));
                if (!(c is null)) return (T)(object)c;
            }
            return default(T);
        }

        public static GameObject Find(string name) { return EngineLoop.FindGameObject(name); }
    }

    public class Component : Object
    {
        internal GameObject owner;
        public GameObject gameObject { get { return owner; } internal set { owner = value; } }
        public Transform transform { get { return owner.transform; } }
        public override string name { get { return owner?.name; } set { owner.name = value; } }

        public T GetComponent<T>() { return owner.GetComponent<T>(); }
        public T GetComponentInChildren<T>() { return owner.GetComponentInChildren<T>(); }
        public T[] GetComponentsInChildren<T>() { return owner.GetComponentsInChildren<T>(); }
        public T GetComponentInParent<T>() { return owner.GetComponentInParent<T>(); }
    }

    public class Behaviour : Component
    {
        internal bool enabledValue = true;
        public bool enabled
        {
            get { return enabledValue; }
            set
            {
                if (enabledValue == value) return;
                enabledValue = value;
                if (this is MonoBehaviour mb && !(owner is null) && owner.activeInHierarchy) EngineLoop.EnabledChanged(mb, value);
            }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, enableCalled, started;

        public Coroutine StartCoroutine(IEnumerator routine) { return EngineLoop.StartCoroutine(this, routine); }
        public void StopAllCoroutines() { EngineLoop.StopCoroutines(this); }

        public void Invoke(string methodName, float time) { EngineLoop.AddInvoke(this, methodName, time, -1f); }
        public void InvokeRepeating(string methodName, float time, float repeatRate) { EngineLoop.AddInvoke(this, methodName, time, repeatRate); }
        public void CancelInvoke() { EngineLoop.CancelInvoke(this, null); }
        public void CancelInvoke(string methodName) { EngineLoop.CancelInvoke(this, methodName); }
    }
}
