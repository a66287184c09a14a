// Stand-in for the Unity engine (namespace UnityEngine.SceneManagement), written from the game's calls.
// Scenes are not shipped: loading a scene destroys every object not kept by DontDestroyOnLoad and makes one
// placeholder root carrying the MonoBehaviour class named like the scene where there is one (see
// EngineLoop, PlaceholderClasses), beside blank "Canvas" and "CanvasPopup" roots and the objects listed
// below. A load asked during a frame happens at the end of that frame; outside a frame, at once.
namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        // Scene and the classes its objects carry beside its controller, each on its own object (named
        // like the class) under "Canvas": the home's menus, whose buttons call their public methods.
        static readonly string[][] Objects =
        {
            new[] { "HomeScene", "MenuTopScript" },         // PopupAvatar.cs:86 finds it at home
            new[] { "HomeScene", "MenuBottomScript" },      // GuideManager.cs:110, the home's "ButtonDanTran" leads to the sort screen (SortCardScene.cs:28): MenuBottomScript.cs:17
            new[] { "HomeScene", "MenuCenterController" },  // MenuCenterController.cs:93/118, its answers at home open the inventory and the clan
            new[] { "HomeScene", "BottomFloatMenuScript" }, // GuideManager.cs:171, the home's "ButtonTuido" leads to the bag (ItemUseScene.cs:117): BottomFloatMenuScript.cs:21
            new[] { "HomeScene", "ThemeHome" },             // ThemeHome.cs:25, the home's art ("Images/HomeScene/")
            new[] { "HomeScene", "UserInforScript" },       // UserInforScript.cs:40, its popups are the home's ("Prefabs/HomeScene/")
            // The bottom menu on the screens its buttons check they are not already on (MenuBottomScript.cs:11/19),
            // whose home button leads back (:27).
            new[] { "WorldMapScene", "MenuBottomScript" },
            new[] { "SortHeroCard", "MenuBottomScript" },
            // The guide finds the bottom menu's home button on the bag's screen (GuideManager.cs:130, after
            // PopUpCallHero.cs:16) and its sort button on the hero screen (GuideManager.cs:110, after :280).
            new[] { "ItemUseScene", "MenuBottomScript" },
            new[] { "EquipScene", "MenuBottomScript" },
        };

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
            // Each of the game's scenes holds the two canvases that its screens find by name, with the
            // scaler that the guide reads.
            GameObject main = null;
            foreach (string canvas in new[] { "Canvas", "CanvasPopup" })
            {
                GameObject go = new GameObject(canvas);
                go.AddComponent<Canvas>();
                go.AddComponent<UI.CanvasScaler>();
                if (main == null) main = go;
            }
            foreach (string[] carried in Objects)
                if (carried[0] == name) EngineLoop.MakePlaceholder(carried[1], false).transform.SetParent(main.transform, false);
            GameObject root = EngineLoop.MakePlaceholder(name, false);
            // The game's scenes put their controller on an object named "Script" ("GameController" in
            // the battle scene); the game finds the controllers by these names.
            root.name = name == "BattleScene" ? "GameController" : "Script";
        }

        internal static void ResetState()
        {
            active = new Scene();
            pendingName = null;
        }
    }
}
