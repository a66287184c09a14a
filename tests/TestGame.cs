// Test helpers: one stand-in server for the whole run, with the client's login server setting
// pointed at it before any request is made, a frame runner, the login every screen test starts
// from, and reflection on the fields a screen keeps private.
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using StandIn;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    public static class TestGame
    {
        public static readonly StandInServers Servers = new StandInServers();

        static TestGame()
        {
            Environment.SetEnvironmentVariable("SERVER_LOGIN", Servers.Address);
        }

        /// <summary>What the game wrote to the log (standard output) since Begin.</summary>
        public static StringWriter Log = new StringWriter();

        /// <summary>A fresh engine, user and battle model, as at a new start of the game; the log starts empty.</summary>
        public static void Begin()
        {
            EngineLoop.Reset();
            UserModel.Reset();
            GuideManager.resetData();
            BattleModel.resetData();
            // A request still in flight when the last test ended is gone with its coroutine.
            GGHttpRequest.getInstance().isLoading = false;
            HomeScene.m_ShowLookBackEvent = false;
            Log = new StringWriter();
            Console.SetOut(Log);
        }

        /// <summary>The exceptions the frame loop caught in game code since Begin.</summary>
        public static string[] Exceptions()
        {
            return Log.ToString().Split('\n').Where(line => line.StartsWith("Exception: ")).ToArray();
        }

        /// <summary>Runs frames until done() holds; false after the time limit.</summary>
        public static bool RunUntil(Func<bool> done, double seconds = 20)
        {
            Stopwatch clock = Stopwatch.StartNew();
            while (clock.Elapsed.TotalSeconds < seconds)
            {
                EngineLoop.Tick();
                if (done()) return true;
                // While a request is out, frames go at the engine's pace, so the game's own time-outs
                // measure the real wait.
                Thread.Sleep(GGHttpRequest.getInstance().isLoading ? (int)(EngineLoop.FrameTime * 1000) : 2);
            }
            return false;
        }

        /// <summary>Runs frames until done() holds; on time-out the end of the game's log tells why.</summary>
        public static void Until(Func<bool> done, double seconds = 20)
        {
            bool finished = RunUntil(done, seconds);
            string log = Log.ToString();
            Assert.True(finished, log.Substring(Math.Max(0, log.Length - 3000)));
        }

        public static void RunFrames(int frames)
        {
            for (int i = 0; i < frames; i++) EngineLoop.Tick();
        }

        /// <summary>A new start, then the login form as the player fills it, until scene is up.</summary>
        public static void LogIn(string username = "player1", string password = "secret1", string scene = "HomeScene", double seconds = 20, string mode = "NORMAL")
        {
            Begin();
            SceneManager.LoadScene("LoginScene");
            Program.SetSceneField("modeGame=" + mode);
            ScriptedPlayer player = new ScriptedPlayer(username, password);
            Until(() => { player.Play(); return SceneManager.GetActiveScene().name == scene; }, seconds);
        }

        /// <summary>Logs the player (player1) in up to HomeScene and waits for the home's first answers; the home.</summary>
        public static HomeScene LogInToHome(string username = "player1", string password = "secret1")
        {
            LogIn(username, password);
            // The home screen starts and its first requests are answered, before the player presses anything.
            RunFrames(2);
            Until(() => RequestedActions().All(Answered));
            return UnityEngine.Object.FindObjectOfType<HomeScene>();
        }

        public static string TextOf(object target, string field)
        {
            return Field<UnityEngine.UI.Text>(target, field).text;
        }

        /// <summary>The cells a pooled list made from its prefab.</summary>
        public static T[] Cells<T>() where T : Component
        {
            return UnityEngine.Object.FindObjectsOfType<T>().Where(c => c.gameObject.activeInHierarchy && c.name.EndsWith("(Clone)")).ToArray();
        }

        /// <summary>The cells of a pool group.</summary>
        public static System.Collections.Generic.List<GameObject> Cells(BasePoolGroup pool)
        {
            return Field<System.Collections.Generic.List<GameObject>>(pool, "m_Cells");
        }

        /// <summary>The first text of each cell of a pool group.</summary>
        public static string[] CellTexts(BasePoolGroup pool)
        {
            return Cells(pool).Select(c => c.GetComponentInChildren<UnityEngine.UI.Text>().text).ToArray();
        }

        /// <summary>Fails with the log from the first exception the frame loop caught.</summary>
        public static void NoExceptions()
        {
            string log = Log.ToString();
            Assert.True(Exceptions().Length == 0, log.Substring(Math.Max(0, log.IndexOf("Exception: "))));
        }

        /// <summary>Loads a scene as the game does (NetController); between frames it loads at once.</summary>
        public static void OpenScene(string scene)
        {
            Game.Instance.netControl.loadScene(scene, false);
            Assert.Equal(scene, SceneManager.GetActiveScene().name);
        }

        /// <summary>Presses the clan button of the home screen's centre menu.</summary>
        public static ClanScene OpenClan()
        {
            UnityEngine.Object.FindObjectOfType<MenuCenterController>().ClanClick();
            Until(() => UnityEngine.Object.FindObjectOfType<ClanScene>() != null);
            RunUntil(() => false, 0.1);
            return UnityEngine.Object.FindObjectOfType<ClanScene>();
        }

        /// <summary>Opens the battleground from the home's centre menu (at home) and presses the tab tabId.</summary>
        public static void OpenBattlegroundTab(int tabId)
        {
            // The home is up (its Start has run) before the player presses.
            RunFrames(2);
            if (SceneManager.GetActiveScene().name == "HomeScene") UnityEngine.Object.FindObjectOfType<MenuCenterController>().battleground();
            Until(() => UnityEngine.Object.FindObjectsOfType<TabBattleground>().Any(t => t.tabId == tabId) && UserModel.User.getAllHero);
            UnityEngine.Object.FindObjectsOfType<TabBattleground>().First(t => t.tabId == tabId).onClickUI();
        }

        /// <summary>Presses the home's equipment button: the item list and sell prices are asked for, and the item list's answer opens the inventory.</summary>
        public static InventorySceneControll OpenInventory()
        {
            UnityEngine.Object.FindObjectOfType<MenuCenterController>().EquipClick();
            InventorySceneControll inventory = null;
            Until(() => (inventory = UnityEngine.Object.FindObjectOfType<InventorySceneControll>()) != null && Answered(XConstant.ITEM_LIST) && Answered(XConstant.SELL_ITEM_PRICE));
            RunFrames(2);
            return inventory;
        }

        /// <summary>The battleground panel that is open, from the prefab of tab tabId.</summary>
        public static T BattlegroundPanel<T>(int tabId) where T : BasePanel
        {
            GameObject panel = GameObject.Find("PanelBG_" + tabId);
            return panel == null ? null : panel.GetComponent<T>();
        }

        /// <summary>Taps the hero's card in the open hero picker.</summary>
        public static void PickHero(int heroId)
        {
            CardHeroItemScript card = null;
            Until(() => (card = UnityEngine.Object.FindObjectsOfType<CardHeroItemScript>().FirstOrDefault(c => c.mHero.id == heroId)) != null);
            card.onClick();
        }

        /// <summary>Taps the cell of the open item picker (PopupListItem) that shows this item.</summary>
        public static void PickItem(int itemId)
        {
            ItemInventory cell = null;
            Until(() => (cell = Cells<ItemInventory>().FirstOrDefault(c => Field<Creator>(c, "mItem")?.id == itemId)) != null);
            cell.onBaseClick();
        }

        /// <summary>Taps the cell of the open gem picker (PopupListGem) that shows this gem.</summary>
        public static void PickGem(int gemId)
        {
            EquipGem cell = null;
            Until(() => (cell = Cells<EquipGem>().FirstOrDefault(c => c.gemId == gemId)) != null);
            cell.gemClick();
        }

        /// <summary>The slots of the equip screen's shown row (ItemEquipScript, GemEquipScript or StoneHeroEquipScript), in order.</summary>
        public static T[] Slots<T>() where T : Component
        {
            return UnityEngine.Object.FindObjectOfType<HESlotEquipScript>().GetComponentsInChildren<T>();
        }

        /// <summary>Presses button index of the confirmation with this text, once it has opened.</summary>
        public static void Confirm(string text, int index = 0)
        {
            RunUntil(() => false, 0.5);
            UnityEngine.Object.FindObjectsOfType<PopupConfirm>().Single(p => Field<UnityEngine.UI.Text>(p, "m_TxtConfirm").text == text).onClick(index);
        }

        /// <summary>Presses the tab of this id in a tab bar the screen holds.</summary>
        public static void PressTab(Transform bar, int tabId)
        {
            bar.Cast<Transform>().Select(t => t.GetComponent<TabScript>()).Single(t => t.tabId == tabId).onClickUI();
        }

        /// <summary>Whether a toast with this text is on screen.</summary>
        public static bool Toasted(string text)
        {
            return UnityEngine.Object.FindObjectsOfType<Toast>().Any(t => t.m_TxtMessage.text == text);
        }

        /// <summary>The hero list's click on a hero: its full info is asked for and the answer opens EquipScene.</summary>
        public static PopupHeroEquip OpenEquipScene(int heroId = 1)
        {
            PopupHeroEquip.IdHeroBegin = heroId;
            UserModel.User.getHero(heroId).getFullInfo();
            Until(() => Answered(XConstant.HERO_FULL_INFO));
            OpenScene("EquipScene");
            PopupHeroEquip equip = null;
            Until(() => (equip = UnityEngine.Object.FindObjectOfType<PopupHeroEquip>()) != null && Field<HeroModel>(equip, "heroNow") != null
                && new[] { XConstant.HERO_FULL_INFO, XConstant.LIST_SKIN_HERO, XConstant.STONE_SLOT_STATUS, XConstant.ITEM_TUIDO }.All(Answered));
            return equip;
        }

        /// <summary>
        /// Stands in for the skill effects' animation clips (engine data, not shipped): each effect
        /// that the battle screen has started raises its clip's events once, cast end, hit, finished.
        /// </summary>
        public static void PlayEffectClips(System.Collections.Generic.HashSet<GGSkill> played)
        {
            foreach (GGSkill effect in UnityEngine.Object.FindObjectsOfType<GGSkill>())
            {
                if ((effect.mEffectCall == null && effect.mEffectHit == null && effect.mCallBack == null) || !played.Add(effect)) continue;
                effect.EffectFinished();
                effect.hit();
                if (effect.mCallBack != null) effect.finished();
            }
        }

        /// <summary>Whether every request that carried the action has had its answer (requests go out side by side,
        /// and one answered while another is out clears GGHttpRequest.isLoading).</summary>
        public static bool Answered(int action)
        {
            string log = TestGame.Log.ToString();
            int asked = System.Text.RegularExpressions.Regex.Matches(log, "▲ request action= (.*, )?" + action + "(,|\\r?$)", System.Text.RegularExpressions.RegexOptions.Multiline).Count;
            return System.Text.RegularExpressions.Regex.Matches(log, "▼ response action= " + action + "\\r?$", System.Text.RegularExpressions.RegexOptions.Multiline).Count >= asked;
        }

        /// <summary>The actions requested since Begin.</summary>
        public static int[] RequestedActions()
        {
            return System.Text.RegularExpressions.Regex.Matches(Log.ToString(), "▲ request action= (.*?)\\r?$", System.Text.RegularExpressions.RegexOptions.Multiline)
                .SelectMany(m => m.Groups[1].Value.Split(", ")).Select(int.Parse).Distinct().ToArray();
        }

        private const BindingFlags Fields = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;

        private static FieldInfo FieldOf(object owner, string name)
        {
            Type type = owner.GetType();
            while (type.GetField(name, Fields) == null) type = type.BaseType;
            return type.GetField(name, Fields);
        }

        /// <summary>A field of owner's class or of a base class, private or not.</summary>
        public static T Field<T>(object owner, string name)
        {
            return (T)FieldOf(owner, name).GetValue(owner);
        }

        public static void SetField(object owner, string name, object value)
        {
            FieldOf(owner, name).SetValue(owner, value);
        }
    }
}
