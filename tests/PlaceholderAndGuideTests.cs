// A new player's first hero and name, then the guide (GuideManager) through its chains, each step pressed on
// the guide's copy: the first mission, calling a hero, the team's second hero, equipping and upgrading, sorting.
using System.Collections.Generic;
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
        public void NewPlayerPicksTheFirstHeroAndTheGuideLeadsThroughEachChainToTheSortScreen()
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
            Press("AttackButton");
            Until(() => SceneManager.GetActiveScene().name == "BattleScene");
            HashSet<GGSkill> played = new HashSet<GGSkill>();
            Until(() => { PlayEffectClips(played); return Object.FindObjectOfType<PopupEndGame>() != null; }, 60);
            Object.FindObjectOfType<PopupEndGame>().buttonCloseClick();

            // Calling a hero: the world map's home button, the home's bag button, the hero card and its use.
            Press("ButtonThanh");
            Press("ButtonTuido");
            Press("HeroCard");
            Press("ButtonUseItem");
            PopUpCallHero called = null;
            Until(() => (called = Object.FindObjectOfType<PopUpCallHero>()) != null);
            // The new player's own answers (stubs/Servers/data/game/newplayer): the card (310.json) calls hero 1, new to him (312.json).
            Assert.Equal("<color='yellow'>Kiếm Khách</color>", called.labelName.text);
            called.close();

            // The called hero into the team: the home button, the second team slot's add and the list's first hero.
            Press("ButtonThanh");
            Press("HeroEquip (1)", "m_GoAdd");
            Press("item_0");
            // The team change (202.json) puts hero 1 into the first free line-up number (the first hero holds 1), and the
            // home's second slot shows him.
            Until(() => UserModel.User.getHero(1).isBattle);
            Assert.Equal(0, UserModel.User.getHero(1).slotNumber);
            Assert.Equal(1, Field<HeroEquipScript[]>(Object.FindObjectOfType<HSHeroesScript>(), "m_HeroEquip")[1].idHero);

            // Equipping and upgrading: the first team hero, the equipment tab, quick equip, the first item, its upgrade and close.
            Press("HeroEquip", "m_HeroUI");
            Press("TabTrangBi");
            Press("ButtonQuickEquip");
            Press("ItemEquip", "ItemUI");
            Press("Button_CuongHoa");
            // Quick equip (321.json) gave hero 3 item 601, which the upgrade (303.json) takes to level 4.
            Until(() => UserModel.User.getItem(601).level == 4);
            Press("Close");

            // Sorting: the bottom menu's sort button leads to the sort screen's guide.
            Press("ButtonDanTran");
            Until(() => Object.FindObjectOfType<GuideSortHero>() != null);
            foreach (string chain in new[] { GuideManager.GUIDE_THAM_HIEM, GuideManager.GUIDE_CALL_HERO, GuideManager.GUIDE_EQUIP_HERO, GuideManager.GUIDE_EQUIP_ITEM_HERO, GuideManager.GUIDE_SORT_HERO })
                Assert.True(GuideManager.getInstance().getGuide(chain), chain);
            NoExceptions();
        }

        /// <summary>Waits for the guide's copy of the named object and presses it (or its child of that name).</summary>
        private static void Press(string name, string child = null)
        {
            Transform copy = null;
            Until(() => (copy = GuideCopies().FirstOrDefault(c => c.name == name + "(Clone)")) != null);
            (child == null ? copy : copy.Find(child)).GetComponent<Button>().onClick.Invoke();
        }
    }
}
