using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

namespace Tests
{
    public class LoginFlowTests
    {
        /// <summary>
        /// A new start of the game at the login screen. TestGame.Begin leaves the bundles the last
        /// test downloaded in XAssetManager; a new start holds none.
        /// </summary>
        private static LoginScene StartAtLoginScreen()
        {
            TestGame.Begin();
            XAssetManager.reset();
            SceneManager.LoadScene("LoginScene");
            Program.SetSceneField("modeGame=NORMAL");
            TestGame.Until(() => Object.FindObjectOfType<LoginFormScript>() != null);
            return Object.FindObjectOfType<LoginScene>();
        }

        [Fact]
        public void LoginFormReachesHomeSceneWithTheAnsweredUser()
        {
            StartAtLoginScreen();
            ScriptedPlayer player = new ScriptedPlayer("player1", "secret1");
            TestGame.Until(() => { player.Play(); return SceneManager.GetActiveScene().name == "HomeScene"; });
            Assert.Equal("player1", UserModel.User.baseInfo.username);
            Assert.Equal(20000, UserModel.User.baseInfo.silver);
            Assert.NotNull(XAssetManager.Instance.getTextAsset(XAssetManager.DATABASE, "hero"));
            Assert.Empty(TestGame.Exceptions());
        }

        [Fact]
        public void WrongPasswordShowsTheAnswersError()
        {
            StartAtLoginScreen();
            new ScriptedPlayer("player1", "wrong").Play();
            TestGame.Until(() => TestGame.Toasted("Sai tên đăng nhập hoặc mật khẩu"));
            Assert.Null(Object.FindObjectOfType<ServerFormScript>());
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
            // A login typed meanwhile waits for the saved one, then goes in from the login form.
            ScriptedPlayer wrong = new ScriptedPlayer("player1", "wrong");
            TestGame.Until(() => { wrong.Play(); return TestGame.Toasted("Sai tên đăng nhập hoặc mật khẩu"); });
            Assert.True(XAssetManager.Instance.dictAsset.ContainsKey(XAssetManager.DATABASE));
            Assert.Equal("player1", UserModel.User.loginInfo.username);
            Assert.Equal("secret1", UserModel.User.loginInfo.password);
            Assert.False(string.IsNullOrEmpty(UserModel.User.loginInfo.sessionId));
            Assert.Empty(TestGame.Exceptions());
        }
    }
}
