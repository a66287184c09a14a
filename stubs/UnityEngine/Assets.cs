// Stand-in for the Unity engine (assets: Sprite, Material, AudioClip, TextAsset, and Resources), written
// from the game's calls. Art is a blank placeholder (no pixels, no sound).
using System;
using System.Collections.Generic;
using System.Text;

namespace UnityEngine
{
    public class Sprite : Object { }

    public class Material : Object { }

    public class AudioClip : Object { }

    public class TextAsset : Object
    {
        readonly byte[] content;
        public TextAsset() { content = new byte[0]; }
        internal TextAsset(string name, byte[] bytes) { this.name = name; content = bytes; }
        public string text { get { return Encoding.UTF8.GetString(content); } }
    }

    // Resources.Load gives placeholders (the project's art and prefabs are not shipped), cached by path and type:
    //   GameObject, or an untyped / Object load of a path not below -> a blank prefab asset carrying the
    //   MonoBehaviour named like the path's last part (none when there is no such class); a component
    //   type -> that prefab's GetComponent<T>(); another asset type -> a blank instance of it.
    //   Untyped / Object loads: "Sounds/..." -> AudioClip, "Images/..." -> Sprite, "..._Material" -> Material,
    //   "..._SkeletonData" -> a blank SkeletonDataAsset when that class is loaded.
    public static class Resources
    {
        internal static Dictionary<string, Object> cache = new Dictionary<string, Object>();

        public static Object Load(string path) { return Load(path, typeof(Object)); }
        public static T Load<T>(string path) where T : Object { return Load(path, typeof(T)) as T; }
        public static Object Load(string path, Type systemTypeInstance)
        {
            if (path == null) return null;
            string key = systemTypeInstance.FullName + ":" + path;
            Object found;
            if (cache.TryGetValue(key, out found) && found) return found;
            string lastPart = path.Substring(path.LastIndexOf('/') + 1);
            Type type = systemTypeInstance;
            if (type == typeof(Object))
            {
                if (path.StartsWith("Sounds/")) type = typeof(AudioClip);
                else if (path.StartsWith("Images/")) type = typeof(Sprite);
                else if (lastPart.EndsWith("_Material")) type = typeof(Material);
                else if (lastPart.EndsWith("_SkeletonData")) type = FindType("SkeletonDataAsset") ?? typeof(Object);
                else type = typeof(GameObject);
            }
            if (type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type))
            {
                GameObject prefab = EngineLoop.MakePlaceholder(lastPart, true);
                found = type == typeof(GameObject) ? prefab : prefab.GetComponent(type);
            }
            else found = EngineLoop.BlankAsset(type, lastPart);
            cache[key] = found;
            return found;
        }

        static Type FindType(string name)
        {
            foreach (System.Reflection.Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
                foreach (Type t in assembly.IsDynamic ? Type.EmptyTypes : assembly.GetExportedTypes())
                    if (t.Name == name && typeof(Object).IsAssignableFrom(t)) return t;
            return null;
        }

        public static AsyncOperation UnloadUnusedAssets() { return new AsyncOperation { done = true }; }
    }
}
