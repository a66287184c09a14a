using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

namespace Tests
{
    public class LoginFlowTests
    {
        private static LoginScene StartAtLoginScreen()
        {
            TestGame.Begin();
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
    }
}
