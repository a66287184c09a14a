// Stand-in for the Unity engine (Camera, Animator, AudioSource, renderers, GUIText, immediate GUI,
// Gizmos, AnimationCurve, RectTransformUtility, JsonUtility, Android Java bridge), written from the
// game's calls. Nothing is drawn or heard.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Text;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public bool orthographic = true;
        public float orthographicSize = 5f;

        // The active camera tagged "MainCamera"; scenes are placeholders, so one is made when there is none.
        public static Camera main
        {
            get
            {
                foreach (Object o in EngineLoop.FindObjects(typeof(Camera)))
                    if (((Camera)o).gameObject.tag == "MainCamera") return (Camera)o;
                GameObject go = new GameObject("Main Camera");
                go.tag = "MainCamera";
                go.transform.position = new Vector3(0f, 0f, -10f);
                return go.AddComponent<Camera>();
            }
        }

        // Orthographic: the screen height spans 2 × orthographicSize world units around the camera.
        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            // Only the orthographic size and the camera's position are used, even when
            // orthographic is false, and the camera's rotation is ignored; Unity's camera applies
            // its full projection and transform.
            float unitsPerPixel = 2f * orthographicSize / Screen.height;
            Vector3 c = transform.position;
            return new Vector3(c.x + (position.x - Screen.width / 2f) * unitsPerPixel, c.y + (position.y - Screen.height / 2f) * unitsPerPixel, c.z + position.z);
        }
        public Vector3 ScreenToViewportPoint(Vector3 position) { return new Vector3(position.x / Screen.width, position.y / Screen.height, position.z); }
    }

    public class Animator : Behaviour
    {
        public float speed = 1f;
        /// <summary>
        /// This does nothing, so no animation state changes; Unity's Animator switches to the named
        /// state.
        /// </summary>
        public void Play(string stateName) { }
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool loop, mute;
        public float volume = 1f;
        public bool isPlaying { get; private set; }
        /// <summary>
        /// isPlaying stays true until Stop is called, even for a clip that is not looping; in Unity
        /// it turns false by itself when a non-looping clip ends.
        /// </summary>
        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        public string sortingLayerName = "Default";
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
        public Color color = Color.white;
    }

    public class GUIText : Behaviour
    {
        public string text = "";
        public Material material;
    }

    public class GUIStyle
    {
        public int fontSize;
        public TextAnchor alignment;
    }

    public class GUISkin
    {
        Dictionary<string, GUIStyle> styles = new Dictionary<string, GUIStyle>();
        public GUIStyle GetStyle(string styleName)
        {
            GUIStyle style;
            if (!styles.TryGetValue(styleName, out style)) styles[styleName] = style = new GUIStyle();
            return style;
        }
    }

    // Immediate-mode GUI: EngineLoop does not call OnGUI, so these draw nothing.
    public static class GUI
    {
        public static GUISkin skin = new GUISkin();
        public static void BeginGroup(Rect position) { }
        public static void EndGroup() { }
        public static void Box(Rect position, string text) { }
        public static void Label(Rect position, string text, GUIStyle style) { }
    }

    public static class Gizmos
    {
        public static Color color;
        public static void DrawLine(Vector3 from, Vector3 to) { }
        public static void DrawWireSphere(Vector3 center, float radius) { }
    }

    public struct Keyframe
    {
        public float time, value;
        public Keyframe(float time, float value) { this.time = time; this.value = value; }
    }

    [Serializable]
    public class AnimationCurve
    {
        Keyframe[] keys;
        public AnimationCurve(params Keyframe[] keys) { this.keys = keys; }
        // Linear between keys, clamped at the ends.
        public float Evaluate(float time)
        {
            if (keys.Length == 0) return 0f;
            if (time <= keys[0].time) return keys[0].value;
            for (int i = 1; i < keys.Length; i++)
                if (time <= keys[i].time)
                {
                    Keyframe a = keys[i - 1], b = keys[i];
                    // Unity's curve blends between keys using each key's tangents, so its values
                    // can differ from this straight line between the two keys.
                    return b.time == a.time ? b.value : Mathf.Lerp(a.value, b.value, (time - a.time) / (b.time - a.time));
                }
            return keys[keys.Length - 1].value;
        }
    }

    public static class RectTransformUtility
    {
        // Compares in world units (x, y) with the rectangle's world corners; the camera is not used.
        public static bool RectangleContainsScreenPoint(RectTransform rect, Vector2 screenPoint, Camera cam)
        {
            Vector3[] corners = new Vector3[4];
            rect.GetWorldCorners(corners);
            return screenPoint.x >= corners[0].x && screenPoint.x <= corners[2].x && screenPoint.y >= corners[0].y && screenPoint.y <= corners[2].y;
        }
    }

    // Writes the public and [SerializeField] fields of an object as JSON: numbers, bools, strings (null as ""),
    // enums as numbers, arrays/lists of those, and nested [Serializable] classes; other fields are left out.
    public static class JsonUtility
    {
        public static string ToJson(object obj)
        {
            StringBuilder s = new StringBuilder();
            WriteObject(s, obj, 0);
            return s.ToString();
        }

        static bool Supported(Type t)
        {
            if (t.IsPrimitive || t.IsEnum || t == typeof(string)) return true;
            if (t.IsArray) return Supported(t.GetElementType());
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) return Supported(t.GetGenericArguments()[0]);
            return t.IsDefined(typeof(SerializableAttribute), false) && !typeof(Delegate).IsAssignableFrom(t);
        }

        static void WriteObject(StringBuilder s, object obj, int depth)
        {
            s.Append('{');
            bool first = true;
            if (obj != null && depth < 10)
                foreach (FieldInfo f in obj.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                {
                    if ((!f.IsPublic && !f.IsDefined(typeof(SerializeField), true)) || f.IsDefined(typeof(NonSerializedAttribute), false) || !Supported(f.FieldType)) continue;
                    if (!first) s.Append(',');
                    first = false;
                    s.Append('"').Append(f.Name).Append("\":");
                    WriteValue(s, f.GetValue(obj), f.FieldType, depth);
                }
            s.Append('}');
        }

        static void WriteValue(StringBuilder s, object value, Type type, int depth)
        {
            if (type == typeof(string)) { WriteString(s, (string)value ?? ""); return; }
            if (type == typeof(bool)) { s.Append((bool)value ? "true" : "false"); return; }
            if (type.IsEnum) { s.Append(Convert.ToInt64(value).ToString(CultureInfo.InvariantCulture)); return; }
            if (type == typeof(float)) { s.Append(((float)value).ToString("R", CultureInfo.InvariantCulture)); return; }
            if (type == typeof(double)) { s.Append(((double)value).ToString("R", CultureInfo.InvariantCulture)); return; }
            if (type == typeof(char)) { WriteString(s, value.ToString()); return; }
            if (type.IsPrimitive) { s.Append(Convert.ToString(value, CultureInfo.InvariantCulture)); return; }
            if (value is IList list)
            {
                Type element = type.IsArray ? type.GetElementType() : type.GetGenericArguments()[0];
                s.Append('[');
                for (int i = 0; i < list.Count; i++)
                {
                    if (i > 0) s.Append(',');
                    WriteValue(s, list[i], element, depth + 1);
                }
                s.Append(']');
                return;
            }
            if (type.IsArray || type.IsGenericType) { s.Append("[]"); return; }
            WriteObject(s, value, depth + 1);
        }

        static void WriteString(StringBuilder s, string text)
        {
            s.Append('"');
            foreach (char c in text)
            {
                if (c == '"' || c == '\\') s.Append('\\').Append(c);
                else if (c == '\n') s.Append("\\n");
                else if (c == '\r') s.Append("\\r");
                else if (c == '\t') s.Append("\\t");
                else if (c < ' ') s.Append("\\u").Append(((int)c).ToString("x4"));
                else s.Append(c);
            }
            s.Append('"');
        }
    }

    // The Android Java bridge: this player is not on Android, so making one throws as it does off Android.
    public class AndroidJavaObject
    {
        public AndroidJavaObject(string className, params object[] args) { throw new Exception("AndroidJavaObject: Java is available on Android only."); }
        public T GetStatic<T>(string fieldName) { throw new Exception("AndroidJavaObject: Java is available on Android only."); }
        public T CallStatic<T>(string methodName, params object[] args) { throw new Exception("AndroidJavaObject: Java is available on Android only."); }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className) { }
    }
}
