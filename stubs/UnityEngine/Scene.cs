// Stand-in for the Unity engine (namespace UnityEngine.SceneManagement), written from the game's calls.
// Scenes are not shipped: loading a scene destroys every object not kept by DontDestroyOnLoad and makes one
// placeholder root named like the scene, carrying the MonoBehaviour class of that name where there is one
// (see EngineLoop). A load asked during a frame happens at the end of that frame; outside a frame, at once.
// LoadSceneAsync's operation is done once the load has happened, after the frame it was asked in.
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
        static AsyncOperation pendingOperation;

        public static Scene GetActiveScene() { return active; }

        public static void LoadScene(string sceneName)
        {
            pendingName = sceneName;
            pendingOperation = null;
            if (!EngineLoop.InFrame) LoadPending();
        }

        public static AsyncOperation LoadSceneAsync(string sceneName)
        {
            pendingName = sceneName;
            pendingOperation = new AsyncOperation();
            return pendingOperation;
        }

        // Runs after each frame (EngineLoop.Tick); an async load waits while allowSceneActivation is false.
        internal static void LoadPending()
        {
            if (pendingName == null || (pendingOperation != null && !pendingOperation.allowSceneActivation)) return;
            string name = pendingName;
            AsyncOperation operation = pendingOperation;
            pendingName = null;
            pendingOperation = null;
            foreach (GameObject go in EngineLoop.objects.ToArray())
                if (!go.destroyed && go.transform.parent is null && !go.dontDestroyOnLoad && !go.isAsset) EngineLoop.DestroyNow(go);
            active = new Scene { name = name };
            EngineLoop.MakePlaceholder(name, false);
            if (operation != null) operation.done = true;
        }

        internal static void ResetState()
        {
            active = new Scene();
            pendingName = null;
            pendingOperation = null;
        }
    }
}
