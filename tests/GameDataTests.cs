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
        /// The engine stand-in's Reset empties PlayerPrefs instead of reading back the saved file, so
        /// the new start here is a fresh user and asset registry on a newly loaded login scene, with
        /// the PlayerPrefs that the last login saved.
        /// </summary>
        [Fact]
        public void NewStartLogsInAgainWithTheSavedUser()
        {
            StartAtLoginScreen();
            ScriptedPlayer player = new ScriptedPlayer("player1", "secret1");
            TestGame.Until(() => { player.Play(); return SceneManager.GetActiveScene().name == "HomeScene" && !GGHttpRequest.getInstance().isLoading; });

            UserModel.Reset();
            XAssetManager.reset();
            SceneManager.LoadScene("LoginScene");
            Program.SetSceneField("modeGame=NORMAL");
            TestGame.Until(() => XAssetManager.Instance.dictAsset.ContainsKey(XAssetManager.DATABASE));
            Assert.Equal("player1", UserModel.User.loginInfo.username);
            Assert.False(string.IsNullOrEmpty(UserModel.User.loginInfo.sessionId));
            Assert.Empty(TestGame.Exceptions());
        }
    }
}
