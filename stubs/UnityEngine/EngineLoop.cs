// Stand-in for the Unity engine's player loop, written from the game's calls (not part of Unity's API).
// UnityEngine.EngineLoop is the driver for the host program and the tests:
//   EngineLoop.Tick()   runs one frame: Time advances by FrameTime (1/30 s, scaled by Time.timeScale);
//                       then Start (before a behaviour's first Update), Update, Invoke/InvokeRepeating,
//                       coroutines, LateUpdate, WaitForEndOfFrame coroutines, the objects whose Destroy
//                       is due, and last a scene load asked during the frame.
//   EngineLoop.Reset()  destroys every object (their OnDisable/OnDestroy run), forgets every coroutine,
//                       invoke, scene, cached asset and PlayerPrefs value held in memory, and zeroes
//                       Time (for tests).
//   EngineLoop.QuitRequested  set by Application.Quit.
// Lifecycle: Awake and OnEnable run when a MonoBehaviour comes alive on an active object (AddComponent,
// Instantiate, SetActive(true), enabled = true), OnDisable/OnDestroy when it goes; deactivating an object
// stops its coroutines. An exception in a game method is written by Debug.LogException and the frame goes on.
// Placeholders (scenes and prefabs are not shipped): SceneManager.LoadScene(name) and Resources.Load
// make a blank object carrying the MonoBehaviour whose class is named like the scene / the path's last
// part. On such objects GetComponent/GetComponentInChildren add a missing component, and each component
// added gets its null public / [SerializeField] fields filled: GameObject/Transform -> a new blank child,
// a component type -> the one an enclosing object carries (a frame's link back to its screen), else a new blank child carrying it (hidden for an Animator; an abstract one: its first concrete subclass by
// name in the same assembly, e.g. Graphic -> Image), other engine objects (Sprite, Material...) -> a blank
// instance, arrays and List<> of those -> PlaceholderCount (5) blanks, other arrays/lists -> empty,
// string -> "", UnityEvent -> new. Filling stops at depth MaxPlaceholderDepth (6) below the root (the equip
// screen's slot icons, EquipScene.cs:8 > PopupHeroEquip.cs:56 > HESlotEquipScript.cs:13 > ItemEquipScript.cs:14, fill at 5).
// Instantiate builds each component anew (field initialisers run) and copies its public and
// [SerializeField] fields (arrays and lists copied; references into the cloned tree redirected to the
// clones; delegates, dictionaries and UnityEvents not copied, as the engine does not serialize them).
// A field that PlaceholderFields lists is filled as its table says instead: a fixed count, numbered
// elements, children carrying a class, components on another field's objects, a link within the root,
// or an object in a box of its own; and the objects the code finds by name are named as it says.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.Events;

namespace UnityEngine
{
    public static class EngineLoop
    {
        /// <summary>
        /// Every frame lasts exactly FrameTime of scaled time in this stub, whatever the real time
        /// taken, unlike Unity, where Time.deltaTime follows the real length of each frame. With
        /// Time.timeScale 1, a WaitForSeconds(1) therefore resumes after 30 ticks on every run.
        /// </summary>
        public const float FrameTime = 1f / 30f;
        public const int PlaceholderCount = 5;
        public const int MaxPlaceholderDepth = 6;
        public static bool QuitRequested;

        internal static List<GameObject> objects = new List<GameObject>();
        internal static List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        internal static List<Coroutine> coroutines = new List<Coroutine>();
        static List<InvokeEntry> invokes = new List<InvokeEntry>();
        static List<KeyValuePair<Object, float>> pendingDestroys = new List<KeyValuePair<Object, float>>();
        static bool inFrame;
        static bool endOfFramePhase;

        class InvokeEntry { public MonoBehaviour owner; public string methodName; public float time; public float repeatRate; }

        public static void Tick()
        {
            inFrame = true;
            Time.Advance(FrameTime);
            foreach (MonoBehaviour mb in behaviours.ToArray())
            {
                if (mb.destroyed || mb.started || !mb.enableCalled) continue;
                mb.started = true;
                if (Call(mb, "Start", null) is IEnumerator routine) StartCoroutine(mb, routine);
            }
            foreach (MonoBehaviour mb in behaviours.ToArray())
                if (!mb.destroyed && mb.started && mb.enableCalled) Call(mb, "Update", null);
            RunInvokes();
            RunCoroutines(false);
            foreach (MonoBehaviour mb in behaviours.ToArray())
                if (!mb.destroyed && mb.started && mb.enableCalled) Call(mb, "LateUpdate", null);
            RunCoroutines(true);
            foreach (KeyValuePair<Object, float> pending in pendingDestroys.ToArray())
                if (pending.Value <= Time.time)
                {
                    pendingDestroys.Remove(pending);
                    DestroyNow(pending.Key);
                }
            inFrame = false;
            SceneManagement.SceneManager.LoadPending();
        }

        internal static bool InFrame { get { return inFrame; } }

        public static void Reset()
        {
            // As at the end of a run, every object is destroyed with its OnDisable/OnDestroy.
            foreach (GameObject go in objects.ToArray()) if (go.rectTransform.parentTransform is null) DestroyNow(go);
            foreach (GameObject go in objects.ToArray()) MarkDestroyed(go);
            objects.Clear();
            behaviours.Clear();
            coroutines.Clear();
            invokes.Clear();
            pendingDestroys.Clear();
            filling = null;
            Resources.cache.Clear();
            SceneManagement.SceneManager.ResetState();
            PlayerPrefs.ResetState();
            Time.ResetState();
            QuitRequested = false;
            inFrame = false;
        }

        internal static void Register(GameObject go) { objects.Add(go); }

        // ---- calling game methods by name ----
        static Dictionary<Type, Dictionary<string, MethodInfo>> methodCache = new Dictionary<Type, Dictionary<string, MethodInfo>>();

        static MethodInfo FindMethod(Type type, string name)
        {
            Dictionary<string, MethodInfo> byName;
            if (!methodCache.TryGetValue(type, out byName)) methodCache[type] = byName = new Dictionary<string, MethodInfo>();
            MethodInfo found;
            if (byName.TryGetValue(name, out found)) return found;
            for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (m.Name == name && !m.ContainsGenericParameters && (m.GetParameters().Length == 0 || (m.GetParameters().Length == 1 && found == null))) found = m;
                if (found != null) break;
            }
            byName[name] = found;
            return found;
        }

        static object Call(MonoBehaviour mb, string name, object value)
        {
            MethodInfo m = FindMethod(mb.GetType(), name);
            if (m == null) return null;
            try { return m.Invoke(mb, m.GetParameters().Length == 0 ? null : new object[] { value }); }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException ?? e); }
            return null;
        }

        internal static object CallByName(MonoBehaviour mb, string name, object value)
        {
            if (FindMethod(mb.GetType(), name) == null) Debug.LogError("Method " + name + " not found on " + mb.GetType().Name);
            return Call(mb, name, value);
        }

        // ---- activation ----
        internal static void Activate(MonoBehaviour mb)
        {
            if (mb.destroyed) return;
            if (!mb.awoken)
            {
                mb.awoken = true;
                Call(mb, "Awake", null);
            }
            if (mb.enabledValue && !mb.enableCalled && !mb.destroyed && mb.owner.activeInHierarchy)
            {
                mb.enableCalled = true;
                Call(mb, "OnEnable", null);
            }
        }

        static void Deactivate(MonoBehaviour mb, bool stopCoroutines)
        {
            if (mb.enableCalled)
            {
                mb.enableCalled = false;
                Call(mb, "OnDisable", null);
            }
            if (stopCoroutines) StopCoroutines(mb);
        }

        internal static void EnabledChanged(MonoBehaviour mb, bool value)
        {
            if (value) Activate(mb);
            else Deactivate(mb, false);
        }

        internal static void ActiveChanged(GameObject go, bool now)
        {
            foreach (Component c in go.components.ToArray())
            {
                if (!(c is MonoBehaviour mb) || mb.destroyed || go.activeInHierarchy != now) continue;
                if (now) Activate(mb);
                else Deactivate(mb, true);
            }
            foreach (Transform child in go.rectTransform.children.ToArray())
                if (child.gameObject.activeSelfValue && child.gameObject.activeInHierarchy == now) ActiveChanged(child.gameObject, now);
        }

        // ---- components ----
        internal static bool CanAdd(Type type)
        {
            return typeof(Component).IsAssignableFrom(type) && !type.IsAbstract && !type.IsInterface && !type.ContainsGenericParameters;
        }

        internal static Component AddComponent(GameObject go, Type type)
        {
            if (typeof(Transform).IsAssignableFrom(type)) return go.rectTransform;
            foreach (RequireComponent require in type.GetCustomAttributes(typeof(RequireComponent), true))
                if (go.FindComponent(require.m_Type0) is null && CanAdd(require.m_Type0)) AddComponent(go, require.m_Type0);
            Component c = (Component)Activator.CreateInstance(type, true);
            c.owner = go;
            go.components.Add(c);
            MonoBehaviour mb = c as MonoBehaviour;
            if (!(mb is null)) behaviours.Add(mb);
            // Unity's AddComponent leaves a new component's fields as their initialisers set them.
            // This stub does the same on ordinary objects, but on a placeholder object it also
            // fills every null serialized field with blanks before Awake and OnEnable run.
            if (!go.placeholder)
            {
                if (!(mb is null) && go.activeInHierarchy) Activate(mb);
                return c;
            }
            // Like a scene's or a prefab's objects, the blank objects made to fill the fields wake only once
            // every field is filled, in the order they were made (this component first).
            bool outermost = filling == null;
            if (outermost) filling = new List<MonoBehaviour>();
            if (!(mb is null)) filling.Add(mb);
            FillData(c);
            Fill(c);
            if (outermost)
            {
                List<MonoBehaviour> made = filling;
                filling = null;
                foreach (MonoBehaviour m in made) if (m.owner.activeInHierarchy) Activate(m);
            }
            return c;
        }

        static List<MonoBehaviour> filling;

        static Dictionary<Type, List<FieldInfo>> fieldCache = new Dictionary<Type, List<FieldInfo>>();

        // Public and [SerializeField] instance fields declared below Component, plus the backing fields of
        // auto-properties (the stand-ins keep some state there).
        static List<FieldInfo> SerializedFields(Type type)
        {
            List<FieldInfo> list;
            if (fieldCache.TryGetValue(type, out list)) return list;
            list = new List<FieldInfo>();
            for (Type t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (!f.IsPublic && !f.IsDefined(typeof(SerializeField), true) && !f.Name.EndsWith("k__BackingField")) continue;
                    if (f.IsInitOnly || f.IsDefined(typeof(NonSerializedAttribute), false) || typeof(Delegate).IsAssignableFrom(f.FieldType) || typeof(IDictionary).IsAssignableFrom(f.FieldType)) continue;
                    list.Add(f);
                }
            fieldCache[type] = list;
            return list;
        }

        static Type ListElement(Type type)
        {
            return type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>) ? type.GetGenericArguments()[0] : null;
        }

        static void Fill(Component c)
        {
            int depth = c.owner.placeholderDepth;
            if (depth >= MaxPlaceholderDepth) return;
            foreach (FieldInfo f in SerializedFields(c.GetType()))
            {
                if (f.GetValue(c) != null) continue;
                object blank = Held(f, c, depth + 1) ?? (object)Enclosing(f.FieldType, c.owner) ?? Blank(f.FieldType, f.Name, c.owner, depth + 1);
                if (blank != null) f.SetValue(c, blank);
            }
            foreach (KeyValuePair<string, string[]> named in PlaceholderFields.Names)
            {
                FieldInfo f = DataField(c.GetType(), named.Key);
                if (f == null || !(f.GetValue(c) is object held)) continue;
                IEnumerable objects = held is IList list ? list
                    : PlaceholderData.TabBars.ContainsKey(named.Key) || PlaceholderFields.Children.ContainsKey(named.Key) ? ((Transform)held).children : (IEnumerable)new[] { held };
                int i = 0;
                foreach (Object o in objects) if (i < named.Value.Length) o.name = named.Value[i++];
            }
        }

        // What the scene's or prefab's data holds in the field, from the PlaceholderFields tables; null if not listed.
        static object Held(FieldInfo f, Component c, int depth)
        {
            string key = f.DeclaringType.Name + "." + f.Name, other;
            int count;
            if (PlaceholderFields.Children.TryGetValue(key, out other))
            {
                Transform holder = (Transform)Blank(f.FieldType, f.Name, c.owner, depth);
                for (int i = 0, n = PlaceholderFields.Counts.TryGetValue(key, out count) ? count : PlaceholderCount; i < n; i++) Blank(FindBehaviourType(other), other + i, holder.gameObject, depth + 1);
                return holder;
            }
            if (PlaceholderFields.Counts.TryGetValue(key, out count))
            {
                IList list = (IList)Blank(f.FieldType, f.Name, c.owner, depth, count);
                if (PlaceholderFields.Numbered.TryGetValue(key, out other))
                    for (int i = 0; i < count; i++) list[i].GetType().GetField(other).SetValue(list[i], i);
                return list;
            }
            if (PlaceholderFields.SitsOn.TryGetValue(key, out other) && f.DeclaringType.GetField(other).GetValue(c) is Array on)
            {
                Array list = Array.CreateInstance(f.FieldType.GetElementType(), on.Length);
                for (int i = 0; i < on.Length; i++) list.SetValue(((Component)on.GetValue(i)).gameObject.AddComponent(list.GetType().GetElementType()), i);
                return list;
            }
            if (PlaceholderFields.InBox.Contains(key))
                return Blank(f.FieldType, f.Name, ((Transform)Blank(typeof(Transform), f.Name + "Box", c.owner, depth)).gameObject, depth + 1);
            if (!PlaceholderFields.SameRoot.Contains(key)) return null;
            Transform root = c.owner.rectTransform;
            while (root.parent != null && root.parent.gameObject.placeholder) root = root.parent;
            return FindInChildren(root.gameObject, f.FieldType, true);
        }

        static Component Enclosing(Type type, GameObject go)
        {
            if (!typeof(Component).IsAssignableFrom(type) || typeof(Transform).IsAssignableFrom(type)) return null;
            for (Transform t = go.rectTransform.parent; t != null; t = t.parent)
                if (t.gameObject.FindComponent(type) is Component c) return c;
            return null;
        }

        static object Blank(Type type, string name, GameObject parent, int depth, int listCount = PlaceholderCount)
        {
            if (type == typeof(string)) return "";
            if (typeof(UnityEventBase).IsAssignableFrom(type)) return type.IsAbstract ? null : Activator.CreateInstance(type);
            Type element = type.IsArray ? type.GetElementType() : ListElement(type);
            if (element != null)
            {
                int count = typeof(Object).IsAssignableFrom(element) ? listCount : 0;
                IList list = type.IsArray ? (IList)Array.CreateInstance(element, count) : (IList)Activator.CreateInstance(type);
                for (int i = 0; i < count; i++)
                {
                    object item = Blank(element, name + i, parent, depth);
                    if (type.IsArray) list[i] = item;
                    else list.Add(item);
                }
                return list;
            }
            if (!typeof(Object).IsAssignableFrom(type)) return null;
            if (type == typeof(GameObject) || typeof(Transform).IsAssignableFrom(type) || typeof(Component).IsAssignableFrom(type))
            {
                if (typeof(Component).IsAssignableFrom(type) && !typeof(Transform).IsAssignableFrom(type) && !CanAdd(type))
                {
                    type = ConcreteSubclass(type);
                    if (type == null) return null;
                }
                GameObject child = new GameObject(name);
                child.placeholder = true;
                // A blank button, as a blank prefab, lacks the icon and label children its button has.
                child.prefab = parent.prefab || typeof(UI.Button).IsAssignableFrom(type);
                child.placeholderDepth = depth;
                // An animated overlay (an Animator field, as NetController's loading screens) is shown by the code
                // before it plays, so its blank starts hidden.
                child.activeSelfValue = !typeof(Animator).IsAssignableFrom(type);
                child.rectTransform.SetParent(parent.rectTransform, false);
                if (type == typeof(GameObject)) return child;
                if (typeof(Transform).IsAssignableFrom(type)) return child.rectTransform;
                return AddComponent(child, type);
            }
            return BlankAsset(type, name);
        }

        // For an abstract field type (Graphic...): the first, by name, concrete subclass in its assembly.
        static Type ConcreteSubclass(Type type)
        {
            Type found = null;
            foreach (Type t in type.Assembly.GetTypes())
                if (type.IsAssignableFrom(t) && CanAdd(t) && (found == null || string.CompareOrdinal(t.Name, found.Name) < 0)) found = t;
            return found;
        }

        internal static Object BlankAsset(Type type, string name)
        {
            if (type.IsAbstract) type = typeof(Object);
            Object asset;
            try { asset = (Object)Activator.CreateInstance(type, true); }
            catch (MissingMethodException) { return null; }
            asset.name = name;
            return asset;
        }

        // Before the blanks: what PlaceholderData lists for the component's class (tab bars and their lists,
        // the ids of a list's elements, the calls of its buttons).
        static void FillData(Component c)
        {
            int depth = c.owner.placeholderDepth;
            if (depth >= MaxPlaceholderDepth) return;
            Type type = c.GetType();
            const BindingFlags all = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            foreach (KeyValuePair<string, int> bar in PlaceholderData.TabBars)
            {
                FieldInfo f = DataField(type, bar.Key);
                if (f == null) continue;
                Transform holder = (Transform)Blank(typeof(Transform), f.Name, c.owner, depth + 1);
                f.SetValue(c, holder);
                Type tab = FindBehaviourType(PlaceholderData.Tab);
                for (int i = 0; i < bar.Value; i++)
                    tab.GetField(PlaceholderData.TabId).SetValue(Blank(tab, PlaceholderData.Tab + i, holder.gameObject, depth + 2), i);
            }
            foreach (KeyValuePair<string, string> tabs in PlaceholderData.TabLists)
            {
                FieldInfo f = DataField(type, tabs.Key);
                if (f == null) continue;
                IList list = (IList)Activator.CreateInstance(f.FieldType);
                foreach (Transform child in ((Transform)type.GetField(tabs.Value, all).GetValue(c)).children) list.Add(child.gameObject.FindComponent(ListElement(f.FieldType)));
                f.SetValue(c, list);
            }
            foreach (KeyValuePair<string, int[]> ids in PlaceholderData.Ids)
            {
                FieldInfo f = DataField(type, ids.Key.Substring(0, ids.Key.LastIndexOf('.')));
                if (f == null) continue;
                IList list = (IList)Blank(f.FieldType, f.Name, c.owner, depth + 1);
                for (int i = 0; i < list.Count && i < ids.Value.Length; i++)
                    list[i].GetType().GetField(ids.Key.Substring(ids.Key.LastIndexOf('.') + 1), all).SetValue(list[i], ids.Value[i]);
                f.SetValue(c, list);
            }
            foreach (KeyValuePair<string, string> click in PlaceholderData.Clicks)
            {
                if (click.Key != type.Name && !click.Key.StartsWith(type.Name + ".")) continue;
                // The button goes on the object itself, on the object of the class's field of that name, or on a child of that name.
                FieldInfo field = DataField(type, click.Key);
                object held = field == null ? null : Blank(field.FieldType, field.Name, c.owner, depth + 1);
                if (held != null) field.SetValue(c, held);
                GameObject on = click.Key == type.Name ? c.owner : held as GameObject ?? (held as Component)?.gameObject;
                UI.Button button = on != null ? (UI.Button)(on.FindComponent(typeof(UI.Button)) ?? AddComponent(on, typeof(UI.Button)))
                    : (UI.Button)Blank(typeof(UI.Button), click.Key.Substring(type.Name.Length + 1), c.owner, depth + 1);
                button.onClick.persistentCalls.Add(new KeyValuePair<Object, string>(c, click.Value));
            }
        }

        // The field that a PlaceholderData key "Class.field" names, if the class is this type.
        static FieldInfo DataField(Type type, string key)
        {
            return key.StartsWith(type.Name + ".") ? type.GetField(key.Substring(type.Name.Length + 1), BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic) : null;
        }

        // ---- Instantiate ----
        internal static Object Instantiate(Object original, Transform parent, bool worldPositionStays, Vector3? position, Quaternion? rotation)
        {
            if (original is null) throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject source = original as GameObject ?? (original as Component)?.gameObject;
            if (source is null)
            {
                Object copy = original.ShallowCopy();
                copy.name = original.name + "(Clone)";
                return copy;
            }
            Dictionary<Object, Object> map = new Dictionary<Object, Object>();
            List<KeyValuePair<Component, Component>> copies = new List<KeyValuePair<Component, Component>>();
            GameObject root = CloneTree(source, map, copies);
            root.name = source.name + "(Clone)";
            // An instance of a blank prefab (a list's cell) is filled as deep as a prefab loaded by path.
            root.placeholderDepth = 0;
            foreach (KeyValuePair<Component, Component> pair in copies) Remap(pair.Key, pair.Value, map);
            Transform t = root.rectTransform;
            if (!(parent is null))
            {
                t.parentTransform = parent;
                parent.children.Add(t);
            }
            if (worldPositionStays) { t.position = source.transform.position; t.rotation = source.transform.rotation; }
            if (position.HasValue) t.position = position.Value;
            if (rotation.HasValue) t.rotation = rotation.Value;
            if (root.activeInHierarchy) ActiveChanged(root, true);
            Object result;
            return map.TryGetValue(original, out result) ? result : root;
        }

        static GameObject CloneTree(GameObject source, Dictionary<Object, Object> map, List<KeyValuePair<Component, Component>> copies)
        {
            GameObject clone = new GameObject(source.name);
            clone.activeSelfValue = source.activeSelfValue;
            clone.tag = source.tag;
            clone.placeholder = source.placeholder;
            clone.prefab = source.prefab;
            clone.placeholderDepth = source.placeholderDepth;
            RectTransform from = source.rectTransform, to = clone.rectTransform;
            to.localPosition = from.localPosition;
            to.localRotation = from.localRotation;
            to.localScale = from.localScale;
            to.anchorMin = from.anchorMin;
            to.anchorMax = from.anchorMax;
            to.pivot = from.pivot;
            to.sizeDelta = from.sizeDelta;
            map[source] = clone;
            map[from] = to;
            foreach (Component c in source.components)
            {
                if (c.destroyed || c is Transform) continue;
                Component copy = (Component)Activator.CreateInstance(c.GetType(), true);
                copy.owner = clone;
                if (c is Behaviour b) ((Behaviour)copy).enabledValue = b.enabledValue;
                clone.components.Add(copy);
                if (copy is MonoBehaviour mb) behaviours.Add(mb);
                map[c] = copy;
                copies.Add(new KeyValuePair<Component, Component>(c, copy));
            }
            foreach (Transform child in from.children)
            {
                if (child.destroyed) continue;
                GameObject childClone = CloneTree(child.gameObject, map, copies);
                childClone.rectTransform.parentTransform = to;
                to.children.Add(childClone.rectTransform);
            }
            return clone;
        }

        static void Remap(Component source, Component copy, Dictionary<Object, Object> map)
        {
            foreach (FieldInfo f in SerializedFields(copy.GetType()))
            {
                if (typeof(UnityEventBase).IsAssignableFrom(f.FieldType))
                {
                    // The copy keeps the calls set in data (on its own components where the target was
                    // copied too), not the listeners added at run time.
                    UnityEventBase from = (UnityEventBase)f.GetValue(source), to = (UnityEventBase)f.GetValue(copy);
                    if (from != null && to != null)
                        foreach (KeyValuePair<Object, string> call in from.persistentCalls)
                            to.persistentCalls.Add(new KeyValuePair<Object, string>((Object)MapValue(call.Key, map), call.Value));
                    continue;
                }
                object value = f.GetValue(source);
                if (value is Array array)
                {
                    Array copied = (Array)array.Clone();
                    for (int i = 0; i < copied.Length; i++) copied.SetValue(MapValue(copied.GetValue(i), map), i);
                    value = copied;
                }
                else if (value is IList list && ListElement(value.GetType()) != null)
                {
                    IList copied = (IList)Activator.CreateInstance(value.GetType());
                    foreach (object item in list) copied.Add(MapValue(item, map));
                    value = copied;
                }
                else value = MapValue(value, map);
                f.SetValue(copy, value);
            }
        }

        static object MapValue(object value, Dictionary<Object, Object> map)
        {
            Object mapped;
            return value is Object o && map.TryGetValue(o, out mapped) ? mapped : value;
        }

        // ---- Destroy ----
        internal static void Destroy(Object obj, float delay)
        {
            if (obj is null || obj.destroyed) return;
            pendingDestroys.Add(new KeyValuePair<Object, float>(obj, Time.time + delay));
        }

        /// <summary>
        /// In Unity, destroying a Transform component is refused with an error logged. In this
        /// stub, a Transform passed here is silently ignored: nothing is logged and nothing is
        /// marked destroyed.
        /// </summary>
        internal static void DestroyNow(Object obj)
        {
            if (obj is null || obj.destroyed) return;
            if (obj is GameObject go)
            {
                bool active = go.activeInHierarchy;
                CallDestroy(go, active);
                Transform parent = go.rectTransform.parentTransform;
                if (!(parent is null)) parent.children.Remove(go.rectTransform);
                go.rectTransform.parentTransform = null;
                MarkDestroyed(go);
            }
            else if (obj is Transform) { }
            else if (obj is Component c)
            {
                if (c is MonoBehaviour mb) EndBehaviour(mb);
                c.destroyed = true;
                c.owner?.components.Remove(c);
            }
            else obj.destroyed = true;
        }

        static void CallDestroy(GameObject go, bool active)
        {
            foreach (Component c in go.components.ToArray())
                if (c is MonoBehaviour mb && !mb.destroyed) EndBehaviour(mb);
            foreach (Transform child in go.rectTransform.children.ToArray()) CallDestroy(child.gameObject, active);
        }

        static void EndBehaviour(MonoBehaviour mb)
        {
            Deactivate(mb, true);
            CancelInvoke(mb, null);
            if (mb.awoken && !mb.destroyed) Call(mb, "OnDestroy", null);
            mb.destroyed = true;
            behaviours.Remove(mb);
        }

        static void MarkDestroyed(GameObject go)
        {
            go.destroyed = true;
            objects.Remove(go);
            foreach (Component c in go.components)
            {
                c.destroyed = true;
                if (c is MonoBehaviour mb) behaviours.Remove(mb);
            }
            foreach (Transform child in go.rectTransform.children.ToArray()) MarkDestroyed(child.gameObject);
        }

        // ---- finding ----
        internal static IEnumerable<Object> FindObjects(Type type)
        {
            foreach (GameObject go in objects.ToArray())
            {
                if (!go.activeInHierarchy) continue;
                if (type.IsInstanceOfType(go)) yield return go;
                foreach (Component c in go.components.ToArray())
                    if (!c.destroyed && type.IsInstanceOfType(c)) yield return c;
            }
        }

        internal static GameObject FindGameObject(string name)
        {
            if (name.Contains("/"))
            {
                string[] parts = name.TrimStart('/').Split(new[] { '/' }, 2);
                foreach (GameObject go in objects)
                    if (go.activeInHierarchy && go.rectTransform.parentTransform is null && go.name == parts[0])
                    {
                        Transform found = parts.Length > 1 ? go.rectTransform.Find(parts[1]) : go.rectTransform;
                        if (!(found is null) && found.gameObject.activeInHierarchy) return found.gameObject;
                    }
                return null;
            }
            foreach (GameObject go in objects)
                if (go.name == name && go.activeInHierarchy) return go;
            return null;
        }

        internal static Component FindInChildren(GameObject go, Type type, bool includeInactive)
        {
            if (!includeInactive && !go.activeInHierarchy) return null;
            Component c = go.FindComponent(type);
            if (!(c is null)) return c;
            foreach (Transform child in go.rectTransform.children)
            {
                c = FindInChildren(child.gameObject, type, includeInactive);
                if (!(c is null)) return c;
            }
            return null;
        }

        internal static void CollectInChildren<T>(GameObject go, bool includeInactive, List<T> list)
        {
            if (!includeInactive && !go.activeInHierarchy) return;
            foreach (Component c in go.components) if (!c.destroyed && c is T t) list.Add(t);
            foreach (Transform child in go.rectTransform.children) CollectInChildren(child.gameObject, includeInactive, list);
        }

        static Dictionary<string, Type> behaviourTypes;
        static int assemblyCount;

        // The MonoBehaviour class named `name` (full or short name) in the loaded assemblies.
        internal static Type FindBehaviourType(string name)
        {
            LoadReferences();
            Assembly[] assemblies = AppDomain.CurrentDomain.GetAssemblies();
            if (behaviourTypes == null || assemblies.Length != assemblyCount)
            {
                assemblyCount = assemblies.Length;
                behaviourTypes = new Dictionary<string, Type>();
                foreach (Assembly assembly in assemblies)
                {
                    Type[] types;
                    try { types = assembly.GetTypes(); }
                    catch (ReflectionTypeLoadException e) { types = e.Types; }
                    foreach (Type t in types)
                        if (t != null && typeof(MonoBehaviour).IsAssignableFrom(t) && !t.IsAbstract && !t.ContainsGenericParameters && !behaviourTypes.ContainsKey(t.FullName))
                            behaviourTypes[t.FullName] = t;
                }
            }
            Type found;
            if (behaviourTypes.TryGetValue(name, out found)) return found;
            foreach (Type t in behaviourTypes.Values) if (t.Name == name) return t;
            return null;
        }

        // The game's assembly may not be loaded yet when the first scene is asked for: load what the
        // loaded assemblies reference (leaving out the framework's own).
        static void LoadReferences()
        {
            HashSet<string> seen = new HashSet<string>();
            Queue<Assembly> queue = new Queue<Assembly>();
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
                if (seen.Add(assembly.GetName().Name) && !assembly.IsDynamic) queue.Enqueue(assembly);
            while (queue.Count > 0)
                foreach (AssemblyName reference in queue.Dequeue().GetReferencedAssemblies())
                {
                    if (reference.Name.StartsWith("System") || reference.Name.StartsWith("Microsoft") || !seen.Add(reference.Name)) continue;
                    try { queue.Enqueue(Assembly.Load(reference)); }
                    catch (System.IO.IOException) { }
                }
        }

        // A blank object for a scene root (inScene) or a prefab asset, carrying the classes that
        // PlaceholderClasses lists for `name`, else the class named `name` if any.
        internal static GameObject MakePlaceholder(string name, bool asset)
        {
            GameObject go = new GameObject(name);
            go.placeholder = true;
            go.prefab = asset;
            go.isAsset = asset;
            string[] carried;
            if (!PlaceholderClasses.Carried.TryGetValue(name, out carried)) carried = new[] { name };
            foreach (string className in carried)
            {
                Type type = FindBehaviourType(className);
                if (type != null) go.AddComponent(type);
            }
            return go;
        }

        // ---- coroutines ----
        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            if (routine == null) return null;
            if (owner.owner is null || !owner.owner.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
                return null;
            }
            Coroutine c = new Coroutine { owner = owner };
            c.stack.Push(routine);
            coroutines.Add(c);
            Step(c);
            return c;
        }

        internal static void StopCoroutines(MonoBehaviour owner)
        {
            foreach (Coroutine c in coroutines.ToArray())
                if (ReferenceEquals(c.owner, owner)) { c.done = true; coroutines.Remove(c); }
        }

        static void RunCoroutines(bool endOfFrame)
        {
            endOfFramePhase = endOfFrame;
            foreach (Coroutine c in coroutines.ToArray())
            {
                if (c.done) continue;
                if (c.owner.destroyed) { c.done = true; coroutines.Remove(c); continue; }
                if (c.waitEndOfFrame != endOfFrame || !Ready(c)) continue;
                Step(c);
            }
            endOfFramePhase = false;
        }

        static bool Ready(Coroutine c)
        {
            if (Time.frameCount < c.resumeFrame) return false;
            if (c.resumeTime > 0f && Time.time < c.resumeTime) return false;
            if (c.waitCoroutine != null && !c.waitCoroutine.done) return false;
            if (c.waitOperation != null && !c.waitOperation.isDone) return false;
            return true;
        }

        static void Step(Coroutine c)
        {
            c.resumeFrame = 0;
            c.resumeTime = 0f;
            c.waitCoroutine = null;
            c.waitOperation = null;
            c.waitEndOfFrame = false;
            while (!c.done)
            {
                IEnumerator top = c.stack.Peek();
                bool moved;
                try { moved = top.MoveNext(); }
                catch (Exception e)
                {
                    Debug.LogException(e);
                    c.done = true;
                    coroutines.Remove(c);
                    return;
                }
                if (c.done) return;
                if (!moved)
                {
                    c.stack.Pop();
                    if (c.stack.Count > 0) continue;
                    c.done = true;
                    coroutines.Remove(c);
                    return;
                }
                object yielded = top.Current;
                if (yielded is IEnumerator nested) { c.stack.Push(nested); continue; }
                if (yielded is WaitForSeconds seconds) { c.resumeTime = Time.time + seconds.seconds; c.resumeFrame = Time.frameCount + 1; }
                else if (yielded is WaitForEndOfFrame) { c.waitEndOfFrame = true; c.resumeFrame = endOfFramePhase ? Time.frameCount + 1 : Time.frameCount; }
                else if (yielded is Coroutine other) c.waitCoroutine = other;
                else if (yielded is AsyncOperation operation) c.waitOperation = operation;
                else c.resumeFrame = Time.frameCount + 1;
                return;
            }
        }

        // ---- Invoke ----
        internal static void AddInvoke(MonoBehaviour owner, string methodName, float time, float repeatRate)
        {
            invokes.Add(new InvokeEntry { owner = owner, methodName = methodName, time = Time.time + time, repeatRate = repeatRate });
        }

        internal static void CancelInvoke(MonoBehaviour owner, string methodName)
        {
            invokes.RemoveAll(e => ReferenceEquals(e.owner, owner) && (methodName == null || e.methodName == methodName));
        }

        static void RunInvokes()
        {
            foreach (InvokeEntry e in invokes.ToArray())
            {
                if (e.owner.destroyed) { invokes.Remove(e); continue; }
                if (e.time > Time.time || !invokes.Contains(e)) continue;
                if (e.repeatRate < 0f) invokes.Remove(e);
                else e.time += Math.Max(e.repeatRate, FrameTime);
                CallByName(e.owner, e.methodName, null);
            }
        }
    }

    public class YieldInstruction { }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal bool done;
        internal int resumeFrame;
        internal float resumeTime;
        internal bool waitEndOfFrame;
        internal Coroutine waitCoroutine;
        internal AsyncOperation waitOperation;
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class WaitForEndOfFrame : YieldInstruction { }
    // Yielded by a coroutine: it is run as a nested IEnumerator, waiting a frame while keepWaiting.
    public abstract class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }
        public object Current { get { return null; } }
        public bool MoveNext() { return keepWaiting; }
        public void Reset() { }
    }

    public class AsyncOperation : YieldInstruction
    {
        internal bool done;
        public virtual bool isDone { get { return done; } }
    }
}
