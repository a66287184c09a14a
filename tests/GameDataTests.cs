using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

namespace Tests
{
    public class GameDataTests
    {
        /// <summary>
        /// A new start of the game at the login screen. TestGame.Begin leaves the bundles the last
        /// test downloaded in XAssetManager; a new start holds none.
        /// </summary>
        private static void StartAtLoginScreen()
        {
            TestGame.Begin();
            XAssetManager.reset();
            SceneManager.LoadScene("LoginScene");
            Program.SetSceneField("modeGame=NORMAL");
        }

        /// <summary>
        /// Logs in on the login screen until LoginScene has downloaded the DATABASE bundle that the
        /// login server's pack answer lists, then reads the data from it, as after login.
        /// </summary>
        private static GGDataBase LoadDataAfterLogin()
        {
            StartAtLoginScreen();
            ScriptedPlayer player = new ScriptedPlayer("player1", "secret1");
            Assert.True(TestGame.RunUntil(() => { player.Play(); return XAssetManager.Instance.dictAsset.ContainsKey(XAssetManager.DATABASE); }));
            GGDataBase.getInstanse().initData();
            Assert.Empty(TestGame.Exceptions());
            return GGDataBase.getInstanse();
        }

        [Fact]
        public void EachKindIsLookedUpFromTheDownloadedData()
        {
            GGDataBase db = LoadDataAfterLogin();
            Assert.Equal(1100, db.getHero(2).hp);
            Assert.Contains("\"percent\"", db.getHero(1).activeSkill.data);
            Assert.Equal(12, db.getKungFu(2).point);
            Assert.Equal("Đá Thủy", db.dataStone[3].name);
            Assert.Equal(16, db.dataStone[3].stoneQty[2]);
            Assert.Equal(new[] { 6, 4 }, db.getCophu(2).point);
            Assert.False(db.getItemUse(55).canUse);
            Assert.Equal(8, db.getItem(5).ratePoint);
            Assert.Equal(100, db.getGem(3).point);
            Assert.Equal(new[] { 1, 2, 3 }, db.getHorse(3).lstFood);
            Assert.Equal(5, db.getSkin(3).idHero);
            Assert.Equal(20, db.getScroll(3).m_RequireFragment);
            Assert.Equal(2000, db.getVip(4).koin);
            Assert.Equal(1200, db.getMission(2, 12).silver);
            Assert.Equal(2, db.getMapByMission(12).id);
            Assert.Null(db.getMission(1, 12));
            Assert.Equal(1000, db.getLevelNext(4).exp);
            Assert.Equal(0, db.getHero(999).id);
        }

        [Fact]
        public void SilverUpgradeIsTheTableSilverTimesTheLevel()
        {
            GGDataBase db = LoadDataAfterLogin();
            Assert.Equal(960, db.getSilverUpgradeItem(1, 3, 4));
            Assert.Equal(600, db.getSilverUpgradeItem(2, 5, 1));
            Assert.Equal(0, db.getSilverUpgradeItem(9, 1, 4));
            Assert.Equal(0, db.getSilverUpgradeItem(0, 0, 4));
            Assert.Equal(0, db.getSilverUpgradeItem(0, 6, 4));
        }

        /// <summary>
        /// The engine stand-in's Reset empties PlayerPrefs instead of reading back the saved file, so
        /// the new start here is a fresh user and asset registry on a newly loaded login scene, with
        /// the PlayerPrefs that the last login saved.
        /// </summary>
        [Fact]
        public void NewStartLogsInAgainWithTheSavedUser()
        {
            StartAtLoginScreen();
            ScriptedPlayer player = new ScriptedPlayer("player1", "secret1");
            Assert.True(TestGame.RunUntil(() => { player.Play(); return SceneManager.GetActiveScene().name == "HomeScene" && !GGHttpRequest.getInstance().isLoading; }));

            UserModel.Reset();
            XAssetManager.reset();
            SceneManager.LoadScene("LoginScene");
            Program.SetSceneField("modeGame=NORMAL");
            Assert.True(TestGame.RunUntil(() => XAssetManager.Instance.dictAsset.ContainsKey(XAssetManager.DATABASE)));
            Assert.Equal("player1", UserModel.User.loginInfo.username);
            Assert.False(string.IsNullOrEmpty(UserModel.User.loginInfo.sessionId));
            Assert.Empty(TestGame.Exceptions());
        }
    }
}
