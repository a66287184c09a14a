// A new player's first hero and name, then the guide (GuideManager): its first step on the home,
// its next on the world map and the mission's attack.
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;
using Object = UnityEngine.Object;
using static Tests.TestGame;

namespace Tests
{
    public class PlaceholderAndGuideTests
    {
        /// <summary>The button copies that the open guide step shows above its overlay.</summary>
        private static Transform[] GuideCopies()
        {
            return Object.FindObjectsOfType<GameSelectGuide>().SelectMany(g => Field<Transform>(g, "m_Content").Cast<Transform>()).ToArray();
        }

        [Fact]
        public void NewPlayerPicksTheFirstHeroAndTheGuideGoesFromTheHomeToTheWorldMapsMissionAndItsAttack()
        {
            // A new player (its own login answer: no name yet), so the first-hero screen comes before the home.
            LogIn("newplayer", "secret3", "BasicHeroScene");
            BasicHeroScene scene = Object.FindObjectOfType<BasicHeroScene>();
            BasicHeroScript[] heroes = Field<BasicHeroScript[]>(scene, "m_Heroes");
            RunFrames(2);
            Assert.Equal("Thiết Vệ", Field<Text>(heroes[2], "m_TxtHero").text);
            heroes[2].onClick();
            // Help shows the chosen hero's details.
            scene.onHelp();
            Assert.Equal("Thiết Vệ", Field<Text>(Object.FindObjectOfType<HeroInfoPopupScript>(), "m_TextName").text);
            Field<InputField>(scene, "m_IfName").text = "Tan Binh";
            scene.onConfirm();

            // The home's step: the world map button, copied above the overlay, with its tip.
            Until(() => GuideCopies().Any(c => c.name == "ButtonVuotai(Clone)"));
            Assert.Equal("Tan Binh", UserModel.User.baseInfo.screenname);
            Assert.Equal(3, UserModel.User.baseInfo.idAvatar);
            Assert.Equal(3, UserModel.User.getHeroBattle(1).id);
            Assert.StartsWith("Chào mừng bạn đến với", Object.FindObjectsOfType<ArrowGuide>().Select(a => a.tip.text).Single(t => t != ""));
            GuideCopies().Single().GetComponent<Button>().onClick.Invoke();

            // The world map's step: the current mission, copied on the canvas.
            Until(() => SceneManager.GetActiveScene().name == "WorldMapScene" && GuideCopies().Any(c => c.name == "CurrentMap(Clone)"));
            Vector2 place = GuideCopies().Single().GetComponent<RectTransform>().anchoredPosition;
            Assert.InRange(place.x, 0, 800);
            Assert.InRange(place.y, 0, 600);

            // The mission's step: the copy opens the mission, whose attack button is copied in turn and starts the battle.
            GuideCopies().Single().GetComponent<Button>().onClick.Invoke();
            Until(() => GuideCopies().Any(c => c.name == "AttackButton(Clone)"));
            GuideCopies().Single(c => c.name == "AttackButton(Clone)").GetComponent<Button>().onClick.Invoke();
            Until(() => SceneManager.GetActiveScene().name == "BattleScene");
            NoExceptions();
        }
    }
}
