// The VIP popup, the battle and clan war editors, the clan spirit map's entries and a hero's exp
// bar, each reached from a login the way the player reaches it, with the stand-in server's answers
// (stubs/Servers/data/game).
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
    public class EditorsVipAndSpiritTests
    {
        [Fact]
        public void VipPopupListsTheVipLevelsAndCloses()
        {
            LogIn();
            // The home's user panel (scene data), as the home tests place it; its VIP button.
            Object.FindObjectOfType<UserInforScript>().showVip();
            RunFrames(2);
            PopupVip popup = Object.FindObjectOfType<PopupVip>();
            ItemVip[] rows = popup.content.GetComponentsInChildren<ItemVip>();
            Assert.Equal(new[] { "VIP 1", "VIP 2", "VIP 3", "VIP 4", "VIP 5" }, rows.Select(r => r.labelTitle.text));
            Assert.Equal("Tích nạp 500 Vàng", rows[1].desc.text);
            popup.close();
            Until(() => Object.FindObjectOfType<PopupVip>() == null);
            NoExceptions();
        }

        [Fact]
        public void BattleEditorFightsTwoPickedTeamsAndComesBack()
        {
            // The tester account is one of the login server's accounts.
            LogIn("testerbattletest", "secret9", "EditorScene");
            EditorScene editor = GameObject.Find("Script").GetComponent<EditorScene>();
            // An empty slot's popup shows the data's first hero; its button puts it in the slot.
            editor.onSlotClick(0);
            PopupHeroInforEditor heroPopup = Object.FindObjectOfType<PopupHeroInforEditor>();
            Assert.Equal("Kiếm Khách", TextOf(heroPopup, "NameHero"));
            heroPopup.upgradeHero();
            // An enemy slot's popup shows that hero too (the popup holds no list); the stats popup edits it there.
            editor.onSlotClick(7);
            Object.FindObjectsOfType<PopupHeroInforEditor>().Single(p => p.gameObject.activeSelf).upgradeHero();
            Assert.True(editor.m_LstImgSlot[7].gameObject.activeSelf);
            PopupSetInfor stats = Object.Instantiate(Resources.Load<GameObject>("Prefabs/EditorScene/PopupSetInfor")).GetComponent<PopupSetInfor>();
            stats.show();
            Assert.Equal("320", stats.txtAtk.text);
            stats.txtAtk.text = "1234";
            stats.setDone();

            editor.onFightClick();
            Until(() => GameObject.Find("card_enemy_2") != null);
            Assert.Equal(1, GameObject.Find("card_me_0").GetComponent<CardHero>().mHero.id);
            Assert.Equal(1, GameObject.Find("card_enemy_2").GetComponent<CardHero>().mHero.id);
            Assert.Equal(1234, BattleModel.getInstance().mode.getTeam(false)[2].point[0]);
            // The battle plays to its end (the effects' clips raise their events as they would).
            HashSet<GGSkill> played = new HashSet<GGSkill>();
            Until(() => { PlayEffectClips(played); return Object.FindObjectOfType<PopupEndGame>() != null; }, 60);
            Assert.Equal("Team2", Field<Text>(Object.FindObjectOfType<PopupEndGame>(), "m_TextTeam2").text);
            Object.FindObjectOfType<PopupEndGame>().buttonCloseClick();
            Until(() => SceneManager.GetActiveScene().name == "EditorScene");
            NoExceptions();
        }

        [Fact]
        public void ClanWarEditorSavesTeamsThatHoldThePickedHeroes()
        {
            ClanWarEditorModel.reset();
            LogIn(scene: "EditorClanScene", mode: "CLAN_WAR");
            Assert.Equal("Hắc Long", ClanWarEditorModel.Instance.clanName);
            // The members are answered by 435.json: player2 with hero 3, player3 with heroes 3 and 4.
            Until(() => Object.FindObjectsOfType<CellHeroMember>().Length == 3);
            CellHeroMember[] cells = Object.FindObjectsOfType<CellHeroMember>();
            Assert.Equal(3, cells.Length);
            CellHeroMember Cell(string owner, int heroId) => cells.Single(c => c.m_TextOwner.text == owner && Field<int>(c, "m_HeroId") == heroId);

            Cell("player2", 3).OnClick();
            EditorClanScene.mInstance.onTeamClick(1);
            Cell("player3", 3).OnClick();
            Assert.True(Toasted("player2 đã sử dung tướng này rồi"));
            Cell("player3", 4).OnClick();
            Assert.Equal("Đã dùng tướng Thần Xạ", Cell("player3", 3).m_TextNote.text);
            EditorClanScene.mInstance.onSaveClick();
            Until(() => Log.ToString().Contains("request action= " + XConstant.CLAN_EVENT_SORT_BATTLE));
            Assert.Contains("{\"name\":\"Hắc Long\",\"teams\":[{\"team\":[3,0,180,200,1500,10,5,5,30],\"owner\":[\"player2\"]},{\"team\":[4,0,340,70,850,35,20,25,5],\"owner\":[\"player3\"]},{\"team\":[],\"owner\":[]}", Log.ToString());
            NoExceptions();
        }

        [Fact]
        public void ClanSpiritMapEntrySelectsItsMapAndShowsTheAnswer()
        {
            LogIn();
            UserModel.User.baseInfo.level = XConstant.UNLOCK_CLAN_LV;
            UserModel.User.userClan = new ClanModel();
            UserModel.User.userClan.clanId = 7;
            ClanScene clan = OpenClan();
            clan.onHontranClick();
            Item_ClanSpiritInfo[] entries = null;
            Until(() => (entries = Object.FindObjectsOfType<Item_ClanSpiritInfo>()).Length == 2);
            entries.Single(e => TextOf(e, "m_TextName") == "Hồn trận 1").onClick();
            // Answered by 1824.json with the chosen map (action 1823).
            ClanSpiritMap map = null;
            Until(() => (map = Object.FindObjectOfType<ClanSpiritMap>()) != null);
            Assert.Contains("request action= 1824", Log.ToString());
            Assert.Equal("Hồn trận 1", map.name.text);
            Assert.Equal("100", map.spiritQty.text);
            Assert.Equal("20", map.label_cup.text);
            // The map's missions; the done-mission mask 5: missions 1 and 3.
            MissionSpiritItem[] missions = map.panelMission.GetComponentsInChildren<MissionSpiritItem>();
            Assert.Equal(new[] { 1, 2, 3, 4, 5 }, missions.Select(m => m.getIdItem()));
            Assert.Equal(new[] { true, false, true, false, false }, missions.Select(m => Field<GameObject>(m, "m_GoDone").activeSelf));
            map.help();
            Assert.Equal("HỒN TRẬN", TextOf(Object.FindObjectOfType<PopupHelp>(), "m_TextTitle"));

            // A mission's detail (1825.json) and its fight (1826.json), which comes back to the clan.
            missions[1].onClick();
            ClanSpiritMapDetail detail = null;
            Until(() => (detail = Object.FindObjectOfType<ClanSpiritMapDetail>()) != null);
            Assert.Equal("Hồn trận 1 2", detail.title.text);
            detail.onFire();
            Until(() => SceneManager.GetActiveScene().name == "BattleScene");
            Assert.Equal("ClanScene", BattleModel.getInstance().backScene);
            NoExceptions();
        }

        [Fact]
        public void HeroExpBarFollowsTheHerosOwnLevel()
        {
            LogIn();
            // Hero 1 is level 5 with 120 exp; the player is level 6.
            OpenEquipScene();
            HEExpLevel bar = null;
            Until(() => (bar = Object.FindObjectOfType<HEExpLevel>()) != null && bar.idHero == 1);
            Assert.Equal("120/1500", TextOf(bar, "m_TxtExp"));
            Assert.Equal(0.08f, Field<Image>(bar, "m_ImgExp").fillAmount);
            NoExceptions();
        }
    }
}
