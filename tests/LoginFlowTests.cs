using System.Linq;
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
        /// A client of 3.1.10 is older than the answered 3.2.5 (the dotted parts are compared one by
        /// one), so the login offers the update; its skip button goes on to the pack list and the
        /// server form.
        /// </summary>
        [Fact]
        public void OlderClientIsOfferedTheUpdateAndSkipsItToTheServerForm()
        {
            ClientInfo.version = "3.1.10";
            try
            {
                StartAtLoginScreen();
                ScriptedPlayer player = new ScriptedPlayer("player1", "secret1");
                string offer = "Đã có phiên bản mới 3.2.5. Bạn có muốn cập nhật?";
                TestGame.Until(() => { player.Play(); return Object.FindObjectsOfType<PopupConfirm>().Any(p => TestGame.TextOf(p, "m_TxtConfirm") == offer); });
                TestGame.Confirm(offer, 1);
                Assert.False(ClientInfo.submitApple);
                TestGame.Until(() => { player.Play(); return SceneManager.GetActiveScene().name == "HomeScene"; });
            }
            finally
            {
                ClientInfo.version = "3.2.5";
                ClientInfo.submitApple = false;
            }
        }

        /// <summary>
        /// With the popup login UI (showEvvaTor), a new account registered in its register panel
        /// logs in at once with that name and password.
        /// </summary>
        [Fact]
        public void PopupRegistrationLogsInWithTheNewAccount()
        {
            TestGame.Begin();
            SceneManager.LoadScene("LoginScene");
            Program.SetSceneField("modeGame=NORMAL");
            Program.SetSceneField("showEvvaTor=true");
            PopupLoginEvvaTorController popup = null;
            TestGame.Until(() => (popup = Object.FindObjectOfType<PopupLoginEvvaTorController>()) != null);
            // The first config's answer shows its login panel; the player turns to the register panel.
            TestGame.Until(() => !GGHttpRequest.getInstance().isLoading);
            popup.ShowPopupEvvaTor(PopupLoginEvvaTorController.STT_REGISTER);
            popup.inputUserNameRegister.text = "newhero";
            popup.inputPassRegister.text = popup.inputRePass.text = "secret9";
            popup.inputPhoneRegister.text = "0900000009";
            popup.RegisterClick();
            // The login server answers the login with the new name and a session.
            TestGame.Until(() => UserModel.User.loginInfo.username == "newhero");
            Assert.Equal("secret9", UserModel.User.loginInfo.password);
            Assert.False(string.IsNullOrEmpty(UserModel.User.loginInfo.sessionId));
        }

        /// <summary>
        /// A game-data pack that fails to download is tried again when its error is closed: here the
        /// stand-in has no game data at first, then has it.
        /// </summary>
        [Fact]
        public void FailedPackDownloadIsTriedAgainWhenItsErrorIsClosed()
        {
            string gameData = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "game-data-" + System.Guid.NewGuid());
            System.IO.Directory.CreateDirectory(gameData);
            GGHttpRequest http = GGHttpRequest.getInstance();
            string loginServer = TestGame.Field<string>(http, "SERVER_LOGIN");
            using (StandIn.StandInServers servers = new StandIn.StandInServers(0, null, gameData))
            {
                try
                {
                    TestGame.SetField(http, "SERVER_LOGIN", servers.Address);
                    StartAtLoginScreen();
                    ScriptedPlayer player = new ScriptedPlayer("player1", "secret1");
                    TestGame.Until(() => { player.Play(); return Object.FindObjectOfType<PopupConfirm>() != null; });
                    string source = System.IO.Path.Combine(System.AppContext.BaseDirectory, "game-data", "database1");
                    System.IO.Directory.CreateDirectory(System.IO.Path.Combine(gameData, "database1"));
                    foreach (string file in System.IO.Directory.GetFiles(source))
                    {
                        System.IO.File.Copy(file, System.IO.Path.Combine(gameData, "database1", System.IO.Path.GetFileName(file)));
                    }
                    TestGame.RunFrames(2);
                    Object.FindObjectOfType<PopupConfirm>().onClick(0);
                    TestGame.Until(() => { player.Play(); return SceneManager.GetActiveScene().name == "HomeScene"; });
                }
                finally
                {
                    TestGame.SetField(http, "SERVER_LOGIN", loginServer);
                    System.IO.Directory.Delete(gameData, true);
                }
            }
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
