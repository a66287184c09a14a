// The last screen pieces opened the way their callers open them, after a login through the game's own
// code: the hero catalogue reached from the hero popup's search button
// (CatalougeSceneScript), the clan members' copies of a hero (PopupChoseHero), and the forge slots of
// the army camp's forge tab (PanelQuayDo in PanelQuayTrangBi, status answer stubs/Servers/data/game/2020.json, forge
// answer 2021.json).
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;
using static Tests.TestGame;
using Object = UnityEngine.Object;

namespace Tests
{
    public class LastPiecesTests
    {
        [Fact]
        public void HeroPopupsSearchOpensTheCatalogueWhichReturnsToTheHeroTab()
        {
            LogInToHome();
            PopupHeroInforEditor.showYourSelf(UserModel.User.getHero(4));
            PopupHeroInforEditor popup = Object.FindObjectOfType<PopupHeroInforEditor>();
            popup.onSearch();
            CatalougeSceneScript catalogue = null;
            Until(() => (catalogue = Object.FindObjectOfType<CatalougeSceneScript>()) != null && !Field<bool>(Game.Instance.netControl, "isChangeScene"));
            Assert.Equal("CatalougeScene", SceneManager.GetActiveScene().name);
            Assert.True(popup == null);
            catalogue.onBackClick();
            Until(() => SceneManager.GetActiveScene().name == "EditorScene");
            NoExceptions();
        }
    
        /// <summary>Opens the army camp, whose first tab is the forge, and waits for its status answer.</summary>
        private static PanelQuayTrangBi OpenForge()
        {
            Object.FindObjectOfType<MenuCenterController>().QuanDoanhClick();
            PanelQuayTrangBi forge = null;
            Until(() => (forge = Object.FindObjectOfType<PanelQuayTrangBi>()) != null && forge.panel[0].initDa);
            return forge;
        }

        [Fact]
        public void ForgeTabShowsEachSlotsCostAndCooldown()
        {
            LogInToHome();
            // The status answer (2020.json): slot 0 free after 1 s, slot 1 free in an hour, slot 2 in
            // two hours or 50 gold; ten at once for 500 gold.
            PanelQuayTrangBi forge = OpenForge();
            Assert.Equal("Rèn x10 chắc chắn nhận được Đồ Tím", forge.txt_desc.text);
            Assert.Equal(10, forge.panel[2].m_numRen);
            Assert.Equal(500, forge.panel[2].m_numGold);
            Assert.Equal("50", forge.panel[2].txtGold.text);
            Assert.Contains(forge.panel[2].txtTime.text, new[] { "02:00:00", "01:59:59" });
            Assert.True(forge.panel[2].objGold.activeSelf);
            Assert.Contains(forge.panel[1].txtTime.text, new[] { "01:00:00", "00:59:59" });
            Until(() => forge.panel[0].txtTime.text == "Miễn phí", 3);
            Assert.False(forge.panel[0].objGold.activeSelf);
            NoExceptions();
        }

        [Fact]
        public void ForgingAFreeSlotStartsItsCooldownAndShowsTheReward()
        {
            LogInToHome();
            PanelQuayTrangBi forge = OpenForge();
            Until(() => forge.panel[0].txtTime.text == "Miễn phí", 3);
            int chests = UserModel.User.getItemUse(1).count;
            // The answer (2021.json): an hour's cooldown, 4000 gold left, and two of item 1.
            forge.panel[0].onRenClick();
            Until(() => Object.FindObjectOfType<PopupGif>() != null);
            Assert.Contains(forge.panel[0].txtTime.text, new[] { "01:00:00", "00:59:59" });
            Assert.True(forge.panel[0].objGold.activeSelf);
            Assert.Equal(4000, UserModel.User.baseInfo.gold);
            Assert.Equal(chests + 2, UserModel.User.getItemUse(1).count);
            Assert.True(forge.panel[0].isRen);
            NoExceptions();
        }

        [Fact]
        public void ForgeTenTimesShowsTheRewards()
        {
            LogInToHome();
            PanelQuayTrangBi forge = OpenForge();
            // Ten at once costs 500 gold (2020.json); the answer (2019.json): 3500 gold and the rewards.
            forge.panel[2].onRenX10Click();
            PopupGif gifts = null;
            Until(() => (gifts = Object.FindObjectOfType<PopupGif>()) != null);
            Assert.Equal(3500, UserModel.User.baseInfo.gold);
            ItemGif[] cells = gifts.GetComponentsInChildren<ItemGif>();
            Assert.Equal(new[] { "Hòm Vàng", "Rượu" }, cells.Select(c => TextOf(c, "name")));
            Assert.Equal(new[] { "2", "3" }, cells.Select(c => TextOf(c, "number")));
            NoExceptions();
        }

        [Fact]
        public void HeroMembersPopupListsTheClansCopiesStrongestFirstAndCloses()
        {
            LogInToHome();
            // No first-commit code opens the popup or fills its member list, so the test does both: in
            // the game its prefab carries the member list (CatalogHeroMemberController) beside
            // PopupChoseHero, which no code line shows the stand-in.
            GameObject go = Util.createPrefabWithParent("Prefabs/CatalougeScene/PopupChoseHero", Util.CanvasPopupPanel);
            PopupChoseHero popup = go.GetComponent<PopupChoseHero>();
            CatalogHeroMemberController members = go.AddComponent<CatalogHeroMemberController>();
            GridPoolGroup pool = Field<GridPoolGroup>(members, "m_VPool");
            UserModel weak = new UserModel();
            weak.baseInfo.screenname = "Yếu";
            weak.addHero(new HeroModel { id = 4, atk = 300 });
            UserModel strong = new UserModel();
            strong.baseInfo.screenname = "Mạnh";
            strong.addHero(new HeroModel { id = 4, atk = 900 });
            members.fillDataMemberHero(new List<HeroMemberModel> { new HeroMemberModel { mData = weak }, new HeroMemberModel { mData = strong } }, 4);
            MemberClanItem[] cells = Field<List<GameObject>>(pool, "m_Cells").Select(c => c.GetComponent<MemberClanItem>()).ToArray();
            Assert.Equal(new[] { "Mạnh", "Yếu" }, cells.Select(c => TextOf(c, "m_TextName")));
            Assert.Equal(new[] { "300", "100" }, cells.Select(c => TextOf(c, "m_TextLucChien")));
            popup.onClose();
            TestGame.RunUntil(() => true);
            Assert.True(popup == null);
            NoExceptions();
        }
    }
}
