/*
 * Tests the clan features end to end through the same handlers the screens' buttons call. Each
 * test logs in through AtHome, which also raises the player to XConstant.UNLOCK_CLAN_LV and, given
 * a clan id, gives the player a ClanModel with that id. Expected texts and numbers come from the
 * server answers the comments name (418.json and others), so clan 7 reads as "Hắc Long" and a
 * newly created clan gets id 8. Answers arrive over later frames, so each step waits with Until
 * for a visible result, such as a popup being found, a toast, or a field value, before it asserts.
 * Private fields are read by name through Field, and pooled list rows through CellTexts and
 * m_Cells. AtWar and TapUnit build on AtHome for the clan war tests.
 */
using System;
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
    public class ClanTests
    {
        /// <summary>Logs in to HomeScene and gives the player the clan level the clan screen needs.</summary>
        private static void AtHome(int clanId = 0, string username = "player1", string password = "secret1")
        {
            LogIn(username, password);
            // This is set after LogIn, so it is the level the clan checks see.
            // ClanButtonBelowUnlockLevelOnlyToasts lowers it by one again to test the locked case.
            UserModel.User.baseInfo.level = XConstant.UNLOCK_CLAN_LV;
            // With the default 0, userClan is left as LogIn left it.
            // CreatingAClanWithoutANameAsksForOne relies on its clanId then reading 0.
            if (clanId != 0)
            {
                // The new ClanModel holds only the id. Name, members and admin rights must come
                // from the clan screen's answers, which is what ClanMemberSeesTheAnsweredClan
                // checks.
                UserModel.User.userClan = new ClanModel();
                UserModel.User.userClan.clanId = clanId;
            }
        }

        [Fact]
        public void ClanButtonBelowUnlockLevelOnlyToasts()
        {
            AtHome();
            UserModel.User.baseInfo.level = XConstant.UNLOCK_CLAN_LV - 1;
            // The home menu handler is called directly. One level below the unlock, it may only
            // toast, so the active scene must still be HomeScene.
            Object.FindObjectOfType<MenuCenterController>().ClanClick();
            Until(() => Toasted("Bạn cần đạt cấp độ 20"));
            Assert.Equal("HomeScene", SceneManager.GetActiveScene().name);
        }

        [Fact]
        public void PlayerWithoutClanSeesCreateAndJoin()
        {
            AtHome();
            // Without a clan (AtHome's default 0), the clan screen must show its create and join
            // menu and keep the info panel hidden.
            ClanScene scene = OpenClan();
            Assert.True(scene.mainMenu.activeSelf);
            Assert.False(scene.infoPanel.activeSelf);
            NoExceptions();
        }

        [Fact]
        public void ClanMemberSeesTheAnsweredClan()
        {
            AtHome(7);
            ClanScene scene = OpenClan();
            ClanInfoPanel panel = scene.infoPanel.GetComponent<ClanInfoPanel>();
            Assert.False(scene.mainMenu.activeSelf);
            // The name, the "2/20" member count and the two activity lines joined by a newline all
            // come from clan 7's answer. The admin and join-permission flags are filled from it
            // too, since AtHome set neither.
            Assert.Equal("Hắc Long", panel.m_TextClanName.text);
            Assert.Equal("2/20", panel.m_TextMember.text);
            Assert.Equal("player1 lập liên minh\nplayer2 gia nhập", panel.m_TextActivity.text);
            Assert.True(UserModel.User.isClanAdmin);
            Assert.True(UserModel.User.userClan.isNeedPermissionToJoin);
            NoExceptions();
        }

        [Fact]
        public void CreatingAClanMakesThePlayerItsLeader()
        {
            AtHome();
            ClanScene scene = OpenClan();
            scene.onCreateButtonClick();
            PopupCreateClan popup = null;
            // The popup appears some frames after the click, so it is captured inside the Until
            // predicate once FindObjectOfType finds it.
            Until(() => (popup = Object.FindObjectOfType<PopupCreateClan>()) != null);
            // This puts the name into the popup's field named m_InputName before create is
            // pressed.
            ScriptedPlayer.Type(popup, "m_InputName", "Bạch Hổ");
            popup.onCreateClick();
            Until(() => scene.infoPanel.activeSelf);
            // After creation the player's clan id is 8, the info panel shows the typed name and
            // the creator is admin.
            Assert.Equal(8, UserModel.User.userClan.clanId);
            Assert.Equal("Bạch Hổ", scene.infoPanel.GetComponent<ClanInfoPanel>().m_TextClanName.text);
            Assert.True(UserModel.User.isClanAdmin);
            NoExceptions();
        }

        [Fact]
        public void CreatingAClanWithoutANameAsksForOne()
        {
            AtHome();
            OpenClan().onCreateButtonClick();
            PopupCreateClan popup = null;
            Until(() => (popup = Object.FindObjectOfType<PopupCreateClan>()) != null);
            // Create is pressed with the name field left empty: it must only toast and leave
            // clanId at 0, so no clan was made.
            popup.onCreateClick();
            Until(() => Toasted("Bạn cần nhập tên liên minh"));
            Assert.Equal(0, UserModel.User.userClan.clanId);
        }

        [Fact]
        public void LeaderLeavesTheClanFromItsSettings()
        {
            AtHome(7);
            ClanScene scene = OpenClan();
            // The settings button is visible here because clan 7's answer makes player1 its admin.
            Assert.True(scene.setting.activeSelf);
            scene.SettingClick();
            PopupSettingClan popup = null;
            Until(() => (popup = Object.FindObjectOfType<PopupSettingClan>()) != null);
            // A predicate that is never true makes RunUntil run the game up to its 0.1 limit,
            // giving the popup time to fill its inputs from the answer before they are read.
            TestGame.RunUntil(() => false, 0.1);
            Assert.Equal("Chào mừng", Field<InputField>(popup, "m_InputNotify").text);
            Assert.Equal("100", Field<InputField>(popup, "m_InputTrophy").text);
            // Saving sends the notice (418.json) and the join condition (401.json).
            Field<InputField>(popup, "m_InputNotify").text = "Họp lúc 20h";
            popup.onSaveClick();
            // Both the toast and the CLAN_CONDITION_TO_JOIN answer are awaited, so the second save
            // request has finished before clanNotify is checked.
            Until(() => Toasted("Đã lưu") && Answered(XConstant.CLAN_CONDITION_TO_JOIN));
            Assert.Equal("Họp lúc 20h", UserModel.User.userClan.clanNotify);
            // Leaving needs the confirm dialog. Afterwards the screen falls back to the main menu
            // and the player is no longer admin.
            popup.onQuitClick();
            Confirm("Bạn muốn rời liên minh?");
            Until(() => scene.mainMenu.activeSelf);
            Assert.False(scene.infoPanel.activeSelf);
            Assert.False(UserModel.User.isClanAdmin);
            NoExceptions();
        }

        [Fact]
        public void MemberListShowsTheAnsweredMembers()
        {
            AtHome(7);
            OpenClan().MemberClanClick();
            PopupMemberClan popup = null;
            // The wait is on the three answered members as well as on the popup, since the popup
            // can exist before its list is filled.
            Until(() => (popup = Object.FindObjectOfType<PopupMemberClan>()) != null && UserModel.User.userClan.member.Count == 3);
            // The game runs a little longer so the pool lays out its rows before CellTexts reads
            // them.
            TestGame.RunUntil(() => false, 0.1);
            string[] rows = CellTexts(Field<VerticalPoolGroup>(popup, "m_VPool"));
            Assert.Equal(3, rows.Length);
            // Rows keep the answer's order, so the third row is player3.
            Assert.StartsWith("player3", rows[2]);
            NoExceptions();
        }

        [Fact]
        public void TopClansListsTheAnsweredClansAndARowAsksToJoin()
        {
            AtHome();
            OpenClan().onTopButtonClick();
            PopupTopClan popup = null;
            Until(() => (popup = Object.FindObjectOfType<PopupTopClan>()) != null
                && CellTexts(Field<VerticalPoolGroup>(popup, "m_VPool")).Length == 2);
            Assert.StartsWith("Hắc Long", CellTexts(Field<VerticalPoolGroup>(popup, "m_VPool"))[0]);
            // Cells stay in the pool's m_Cells list in row order. Invoking the second row's Button
            // (Thanh Phong) asks to join that clan, which first needs the confirm.
            Field<List<GameObject>>(Field<VerticalPoolGroup>(popup, "m_VPool"), "m_Cells")[1].GetComponent<Button>().onClick.Invoke();
            Confirm("Bạn muốn gia nhập liên minh <color=yellow>Thanh Phong</color>?");
            Until(() => Toasted("Đã gửi yêu cầu gia nhập"));
            NoExceptions();
        }

        [Fact]
        public void ClanShopListsTheAnsweredGoodsAndKeepsHigherLevelsLocked()
        {
            AtHome(7);
            OpenClan().ClanShopClick();
            PopupShopClan popup = null;
            Until(() => (popup = Object.FindObjectOfType<PopupShopClan>()) != null
                && CellTexts(Field<VerticalPoolGroup>(popup, "m_VPool")).Length == 2);
            // Waiting for two rows before reading means the pool already holds both goods from the
            // answer.
            VerticalPoolGroup pool = Field<VerticalPoolGroup>(popup, "m_VPool");
            Assert.Equal("20.000 bạc - 300", CellTexts(pool)[1]);
            // The clan is level 2 and the second entry needs level 3.
            Field<List<GameObject>>(pool, "m_Cells")[1].GetComponent<Button>().onClick.Invoke();
            Until(() => Toasted("Liên minh phải đạt cấp độ 3"));
            NoExceptions();
        }

        [Fact]
        public void ClanSkillsOpenFromLevelTwo()
        {
            AtHome(7);
            ClanScene scene = OpenClan();
            // The level is lowered after the screen opens, so ClanSkillClick reads 1 and refuses
            // with a toast, and no skill popup may exist.
            UserModel.User.userClan.clanLevel = 1;
            scene.ClanSkillClick();
            Until(() => Toasted("Liên minh phải đạt cấp độ 2"));
            Assert.Null(Object.FindObjectOfType<PopupSkillClan>());

            // With the level set to 2, the same click must open the popup and list two skills.
            UserModel.User.userClan.clanLevel = 2;
            scene.ClanSkillClick();
            PopupSkillClan popup = null;
            Until(() => (popup = Object.FindObjectOfType<PopupSkillClan>()) != null
                && CellTexts(Field<VerticalPoolGroup>(popup, "m_VPool")).Length == 2);
            Assert.Equal("Phòng thủ - Cấp 0 - 500", CellTexts(Field<VerticalPoolGroup>(popup, "m_VPool"))[1]);
            // The row's upgrade (441.json) pushes the new status, which the popup's refresh shows.
            Cells(Field<VerticalPoolGroup>(popup, "m_VPool"))[1].GetComponent<Button>().onClick.Invoke();
            // The row text is compared exactly, so both parts must change: the level from 0 to 1
            // and the cost from 500 to 800.
            Until(() => CellTexts(Field<VerticalPoolGroup>(popup, "m_VPool"))[1] == "Phòng thủ - Cấp 1 - 800");
            NoExceptions();
        }

        [Fact]
        public void SpiritContributionGivesSoulsAndListsContributors()
        {
            AtHome(7);
            OpenClan().onHontranClick();
            ClanSpiritInfo spirit = null;
            Until(() => (spirit = Object.FindObjectOfType<ClanSpiritInfo>()) != null);
            // The list entries are held as object and cast to ClanSpiritModel. The answer gives
            // two entries and a point value of 500.
            Assert.Equal("500", spirit.point.text);
            Assert.Equal(2, Field<List<object>>(spirit, "listCsm").Count);
            Assert.Equal("Hạ 5 tướng", ((ClanSpiritModel)Field<List<object>>(spirit, "listCsm")[1]).content);

            // The picker lists the answered souls (213.json); two of hero 3's 12 are picked.
            spirit.SwitchPanel();
            HeroModel soul = null;
            Until(() => (soul = Field<List<object>>(spirit, "listSoul").Cast<HeroModel>().FirstOrDefault(h => h.id == 3)) != null);
            // Two picks of hero 3's soul take the shown progress from 500 to 502 before anything
            // is sent.
            spirit.contributeHero(soul);
            spirit.contributeHero(soul);
            Assert.Equal("502", spirit.progress.text);
            // The contribution goes through only after the confirm. Afterwards point reads 503
            // from the answer, and hero 3's souls fall from 12 to 10.
            spirit.ContributeClick();
            Confirm("Cống hiến sẽ làm bạn mất những tàn hồn này. Bạn có chắc chắn không?");
            Until(() => Toasted("Cống hiến thành công"));
            Assert.Equal("503", spirit.point.text);
            Assert.Equal(10, UserModel.User.getHeroSoul(3).soul);

            spirit.btnContributeInfo();
            PopupClanContributeInfo info = null;
            Until(() => (info = Object.FindObjectOfType<PopupClanContributeInfo>()) != null);
            // The info popup keeps its rows in the pool's m_Adapter list, and two contributors are
            // expected.
            Assert.Equal(2, Field<List<object>>(Field<VerticalPoolGroup>(info, "m_VPool"), "m_Adapter").Count);
            NoExceptions();
        }

        /// <summary>Opens the clan war from the clan screen, as its button does, once both clans are on the map.</summary>
        private static ClanChienScene AtWar(string username = "player1", string password = "secret1")
        {
            AtHome(7, username, password);
            OpenClan().onDaichienClick();
            ClanChienScene war = null;
            // Finding the scene is not enough: the wait also needs enemy2's war info, so the enemy
            // clan's players are loaded before any test taps them.
            Until(() => (war = Object.FindObjectOfType<ClanChienScene>()) != null && war.GetWarPlayerInfo("enemy2") != null);
            return war;
        }

        /// <summary>Taps the unit of the map that shows username.</summary>
        private static void TapUnit(string username)
        {
            // Only active units with player info are considered, so units on the hidden map are
            // skipped. First throws if no such unit shows the name.
            Object.FindObjectsOfType<ClanWarUnit2>().First(u => u.gameObject.activeInHierarchy && u.m_PlayerInfo != null && u.m_PlayerInfo.m_Username == username).OnUnitClick();
        }

        [Fact]
        public void ClanWarShowsBothClansOnTheMap()
        {
            ClanChienScene war = AtWar();
            Assert.Equal("Thanh Phong", war.m_FrameClanInfo.m_InfoEnemy.m_TextClanName.text);
            Assert.Equal("1/4", war.m_FrameClanInfo.m_InfoAlly.m_TextClanTurn.text);
            Assert.Equal("Đang chiến tranh", war.m_FrameClanInfo.m_TextWarStage.text);
            // The ally map starts shown and the enemy map hidden.
            Assert.True(war.m_MapContainer.m_GoMapAlly.activeSelf);
            Assert.False(war.m_MapContainer.m_GoMapEnemy.activeSelf);
            // Tapping a unit fills the player frame. "17.000" is the power written with a dot as
            // thousands separator.
            TapUnit("enemy1");
            Assert.Equal("Địch 1", war.m_FramePlayerInfo.m_TextPlayerName.text);
            Assert.Equal("17.000", war.m_FramePlayerInfo.m_TextLucChien.text);
            NoExceptions();
        }

        [Fact]
        public void EnemiesCanBeAttackedOnlyFromTheEnemyMapDuringTheWar()
        {
            ClanChienScene war = AtWar();
            // An ally's unit on the ally map offers donating but not attacking.
            TapUnit("player2");
            Assert.True(war.m_FramePlayerInfo.m_ButtonDonate.activeSelf);
            Assert.False(war.m_FramePlayerInfo.m_ButtonAttack.activeSelf);

            // Switching to the enemy map hides the player frame until a unit is tapped again, and
            // then attack shows instead of donate.
            war.m_FrameAction.ButtonViewEnemyClick();
            Assert.True(war.m_MapContainer.m_GoMapEnemy.activeSelf);
            Assert.False(war.m_FramePlayerInfo.gameObject.activeSelf);
            TapUnit("enemy1");
            Assert.True(war.m_FramePlayerInfo.m_ButtonAttack.activeSelf);
            Assert.False(war.m_FramePlayerInfo.m_ButtonDonate.activeSelf);

            // player2's war is still being prepared (status 1 in player2/2100.json).
            war = AtWar("player2", "secret2");
            // The second AtWar logs in again as player2. Because that war is only in preparation,
            // attack stays hidden even on the enemy map.
            war.m_FrameAction.ButtonViewEnemyClick();
            TapUnit("enemy1");
            Assert.False(war.m_FramePlayerInfo.m_ButtonAttack.activeSelf);
            Assert.Equal("Đang chuẩn bị", war.m_FrameClanInfo.m_TextWarStage.text);
            NoExceptions();
        }

        [Fact]
        public void DonatingRaisesTheAllysUnitAndListsTheDonors()
        {
            ClanChienScene war = AtWar();
            TapUnit("player2");
            war.m_FramePlayerInfo.ButtonDonateClick();
            PopupDonateClanChien popup = null;
            Until(() => (popup = Object.FindObjectOfType<PopupDonateClanChien>()) != null
                && Field<List<object>>(Field<VerticalPoolGroup>(popup, "m_VPool"), "m_Adapter").Count == 1);
            Assert.Equal("2", Field<Text>(popup, "m_TextUnitLevel").text);
            // Each increase click raises the shown unit level by one before anything is sent, so 2
            // becomes 4 after two clicks.
            popup.buttonIncreaseClick();
            popup.buttonIncreaseClick();
            Assert.Equal("4", Field<Text>(popup, "m_TextUnitLevel").text);
            popup.buttonConfirmClick();
            // Confirmation is awaited through the silver balance the answer leaves, 18000. After
            // closing, the player frame shows the donated level 4.
            Until(() => UserModel.User.baseInfo.silver == 18000);
            popup.buttonCloseClick();
            Assert.Equal("4", war.m_FramePlayerInfo.m_TextDonateLevel.text);
            NoExceptions();
        }

        [Fact]
        public void LeaderConfirmsWhoFightsAtMostTheWarsMaximum()
        {
            ClanChienScene war = AtWar();
            war.m_FrameAction.ButtonConfirmMemberClick();
            PopupClanChienMember popup = null;
            Until(() => (popup = Object.FindObjectOfType<PopupClanChienMember>()) != null);
            // The text reads selected over maximum: one member is selected against a maximum of 1.
            Assert.Equal("1/1", Field<Text>(popup, "m_TextNumSelected").text);
            CellClanMember[] cells = Object.FindObjectsOfType<CellClanMember>().Where(c => c.m_TextMemberName.text == "player2").ToArray();
            // Single also asserts that exactly one cell shows player2. Selecting it makes 2/1,
            // over the maximum.
            cells.Single().OnClick();
            Assert.Equal("2/1", Field<Text>(popup, "m_TextNumSelected").text);
            popup.ButtonConfirmClick();
            Until(() => Toasted("Chỉ được chọn tối đa 1 thành viên"));
            // Over the maximum, confirm only toasts. Clicking player2 again deselects it, so the
            // next confirm succeeds and hides the formation confirm button.
            cells.Single().OnClick();
            popup.ButtonConfirmClick();
            Until(() => Toasted("Đã xác nhận đội hình ra trận"));
            Assert.False(war.m_FrameAction.m_ButtonConfirmFormation.activeSelf);
            NoExceptions();
        }

        [Fact]
        public void OwnFormationOpensEditable()
        {
            ClanChienScene war = AtWar();
            war.m_FrameAction.ButtonDoiHinhClick();
            PopupClanChienFormation formation = null;
            Until(() => (formation = Object.FindObjectOfType<PopupClanChienFormation>()) != null);
            Assert.Equal("player1", Field<Text>(formation, "m_TextPlayerName").text);
            // The player's own formation opens with editing allowed.
            Assert.True(Field<PanelFormationLienDau>(formation, "m_PanelFormation").m_AllowEdit);
            NoExceptions();
        }

        [Fact]
        public void WarLogListsTheFights()
        {
            ClanChienScene war = AtWar();
            war.m_FrameAction.ButtonThongTinClick();
            // The wait is for a log row showing a successful defence by player2. Single then
            // checks that only one log popup opened.
            Until(() => Object.FindObjectsOfType<CellClanWarActivity>().Any(c => c.m_TextStatus.text.Contains("Thủ thành công") && c.m_TextPlayerDef.text == "player2"));
            Assert.Single(Object.FindObjectsOfType<PopupClanWarActivity>());
            NoExceptions();
        }

        [Fact]
        public void ClanHistoryListsPastWars()
        {
            AtHome(7);
            OpenClan().HistoryWarClanClick();
            PopupHistoryWarClan popup = null;
            Until(() => (popup = Object.FindObjectOfType<PopupHistoryWarClan>()) != null
                && CellTexts(Field<VerticalPoolGroup>(popup, "m_VPool")).Length == 1);
            Assert.StartsWith("Hắc Long - Thanh Phong: ", CellTexts(Field<VerticalPoolGroup>(popup, "m_VPool"))[0]);
            Assert.Contains("Thắng", CellTexts(Field<VerticalPoolGroup>(popup, "m_VPool"))[0]);
            NoExceptions();
        }
    }
}
