// Stand-in for the Unity engine (namespace UnityEngine.SceneManagement), written from the game's calls.
// Scenes are not shipped: loading a scene destroys every object not kept by DontDestroyOnLoad and makes one
// placeholder root named like the scene, carrying the MonoBehaviour class of that name where there is one
// (see EngineLoop). A load asked during a frame happens at the end of that frame; outside a frame, at once.
namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        static Scene active;
        static string pendingName;

        public static Scene GetActiveScene() { return active; }

        public static void LoadScene(string sceneName)
        {
            pendingName = sceneName;
            if (!EngineLoop.InFrame) LoadPending();
        }

        // Runs after each frame (EngineLoop.Tick).
        internal static void LoadPending()
        {
            if (pendingName == null) return;
            string name = pendingName;
            pendingName = null;
            foreach (GameObject go in EngineLoop.objects.ToArray())
                if (!go.destroyed && go.transform.parent is null && !go.dontDestroyOnLoad && !go.isAsset) EngineLoop.DestroyNow(go);
            active = new Scene { name = name };
            EngineLoop.MakePlaceholder(name, false);
        }

        internal static void ResetState()
        {
            active = new Scene();
            pendingName = null;
        }
    }
}
