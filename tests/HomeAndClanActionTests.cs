// Presses of the home, events, clan and war screens that send an action, each answered by the
// stand-in servers' files (stubs/Servers/data/game/<actionId>.json, login/claimAccumulated.json),
// and what the screen shows after the answer.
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
    public class HomeAndClanActionTests
    {
        /// <summary>Runs frames until show() finds what it looks for.</summary>
        private static T Shown<T>(System.Func<T> show) where T : class
        {
            // found is assigned inside the condition, so when Until stops, the value show last
            // returned is what comes back; show is called once per check.
            T found = null;
            Until(() => (found = show()) != null);
            return found;
        }

        private static string[] RewardNumbers(PopupGif popup)
        {
            // Reads each reward cell's private number text through the Field helper, in the order
            // GetComponentsInChildren returns the cells, so the asserted arrays follow the popup's
            // cell order; amounts appear with dots between thousands, as "1.000".
            return popup.GetComponentsInChildren<ItemGif>().Select(c => Field<Text>(c, "number").text).ToArray();
        }

        [Fact]
        public void TrophyPopupClaimsThePendingSilver()
        {
            LogInToHome().onTrophyClick();
            PopupTroPhyInfor popup = Shown(() => Object.FindObjectOfType<PopupTroPhyInfor>());
            // The condition never holds, so this just runs frames for the whole 0.1 limit, giving
            // the popup time to fill in its text before it is read.
            TestGame.RunUntil(() => false, 0.1);
            Assert.Equal("1.500 / 20.000", popup.silverTotal.text);
            popup.nhanBac();
            // The pending 1500 moves into the balance: 20000 at login plus 1500 gives 21500, which
            // marks the claim's answer as handled.
            Until(() => UserModel.User.baseInfo.silver == 21500);
            Assert.Equal("0 / 20000", popup.silverTotal.text);
            Confirm("Bạn nhận được 1500 bạc");
            NoExceptions();
        }

        [Fact]
        public void AvatarListShowsTheOwnedAvatarsAndEquipsTheTappedOne()
        {
            LogInToHome();
            Object.FindObjectOfType<MenuTopScript>().onShowInfoDetail();
            // The user info popup shows the player; its avatar button lists the avatars.
            PopupUserInforNew info = Shown(() => Object.FindObjectsOfType<PopupUserInforNew>().FirstOrDefault(p => p.level.text != ""));
            Assert.Equal("User: player1", info.name.text);
            Assert.Equal("ID: 1001", info.id.text);
            Assert.Equal("Cấp độ: 40", info.level.text);
            info.ChangeIconAvatar();
            // The next line's flags follow cell order, so the first of the three avatars is the
            // one in use before the tap.
            Until(() => Cells<ItemAvatar>().Length == 3);
            Assert.Equal(new[] { true, false, false }, Cells<ItemAvatar>().Select(c => c.stt_used.activeSelf));
            // Tapping the second cell equips it: after the success toast the id is 2, and the
            // in-use mark has moved from cell 0 to cell 1.
            Cells<ItemAvatar>()[1].ItemClick();
            Until(() => Toasted("Thành công!"));
            Assert.Equal(2, UserModel.User.baseInfo.idAvatar);
            Assert.Equal(new[] { false, true, false }, Cells<ItemAvatar>().Select(c => c.stt_used.activeSelf));
            NoExceptions();
        }

        [Fact]
        public void RenameCardChangesTheScreenName()
        {
            LogInToHome();
            OpenScene("ItemUseScene");
            // The bag (310.json) holds one rename card, used as its cell's use button does.
            Until(() => UserModel.User.getItemUse(11).count == 1);
            Object.FindObjectOfType<ItemUseScene>().useItem(UserModel.User.getItemUse(11));
            PopupChangeName popup = Shown(() => Object.FindObjectOfType<PopupChangeName>());
            popup.inputUI.text = "Hiệp Khách";
            popup.onOkay();
            // The rename is sent only after this confirmation, whose message quotes the old and
            // new names inside yellow color tags.
            Confirm("Bạn có chắc muốn đổi tên từ <color='#ffff00'>player1</color> sang <color='#ffff00'>Hiệp Khách</color> không?");
            Until(() => Toasted("Đổi tên thành công!"));
            Assert.Equal("Hiệp Khách", UserModel.User.baseInfo.screenname);
            Assert.Equal(0, UserModel.User.getItemUse(11).count);
            NoExceptions();
        }

        [Fact]
        public void LookBackRecoversAMissedEventForItsRewards()
        {
            LogInToHome();
            ItemLookBack row = Shown(() => Cells<ItemLookBack>().FirstOrDefault());
            // The row starts with 3 recoveries; one recovery leaves 2, which is read again from
            // the single row after the reward popup appears.
            Assert.Equal("Được tìm lại: 3", row.times_count_txt.text);
            row.LookBackClick();
            PopupGif gif = Shown(() => Object.FindObjectOfType<PopupGif>());
            Assert.Equal(new[] { "1.000", "2" }, RewardNumbers(gif));
            Assert.Equal("Được tìm lại: 2", Cells<ItemLookBack>().Single().times_count_txt.text);
            Assert.Equal("30", Object.FindObjectOfType<PopupLookBack>().feeLookBackAll_txt.text);
            // Gold 500 at login less 20 gives 480, and silver 20000 plus the 1.000 reward gives
            // 21000, so the recovery is charged in gold and paid in silver.
            Assert.Equal(480, UserModel.User.baseInfo.gold);
            Assert.Equal(21000, UserModel.User.baseInfo.silver);
            NoExceptions();
        }

        /// <summary>Opens the commission popup from the home and waits for its listed commission.</summary>
        private static PopupCommission AtCommissions()
        {
            LogInToHome().CommissionClick();
            // Waits for exactly one listed commission, the row that the tests using this helper
            // start from.
            Until(() => Cells<ItemCommission>().Length == 1);
            return Object.FindObjectOfType<PopupCommission>();
        }

        [Fact]
        public void CommissionRewardsAreReceived()
        {
            AtCommissions();
            ItemCommission row = Cells<ItemCommission>().Single();
            Assert.Equal("Phó bản", row.nameGame.text);
            Assert.True(row.receive_btn.activeSelf);
            row.ReceiveClick();
            PopupGif gif = Shown(() => Object.FindObjectOfType<PopupGif>());
            // The 500 reward lands in silver: 20000 + 500 = 20500.
            Assert.Equal(new[] { "500", "2" }, RewardNumbers(gif));
            Assert.Equal(20500, UserModel.User.baseInfo.silver);
            // The status the server pushes after it: no rewards left to receive.
            Until(() => !Cells<ItemCommission>().Single().receive_btn.activeSelf);
            NoExceptions();
        }

        [Fact]
        public void AddedCommissionIsListedAndCancelledForItsGold()
        {
            PopupCommission popup = AtCommissions();
            popup.AddClick();
            // The game list fills after AddClick, so the cell is polled for by its name text.
            ItemGameCommission game = Shown(() => Cells<ItemGameCommission>().FirstOrDefault(g => g.nameGame.text == "Lôi đài"));
            game.ItemClick();
            Shown(() => Object.FindObjectOfType<PopupAutoMode>()).onConfirmClick();
            // The status the server pushes after it lists the new commission.
            Until(() => Cells<ItemCommission>().Length == 2);
            // Creating the commission costs 20 gold (500 - 20 = 480); the new row shows those 20
            // as gold remaining, which tells it apart from the row listed before.
            Assert.Equal(480, UserModel.User.baseInfo.gold);
            ItemCommission added = Cells<ItemCommission>().Single(c => c.goldRemain.text == "Vàng còn lại: 20");
            Assert.Equal("Lôi đài", added.nameGame.text);
            Assert.False(added.receive_btn.activeSelf);

            added.CancleClick();
            Confirm("Bạn muốn hủy ủy thác?\nLượng vàng còn lại sẽ được hoàn trả.", 1);
            PopupGif gif = Shown(() => Object.FindObjectOfType<PopupGif>());
            // Cancelling refunds the 20 remaining gold as the only reward, and the balance returns
            // to 480 + 20 = 500 once the list is back to one row.
            Assert.Equal(new[] { "20" }, RewardNumbers(gif));
            Until(() => Cells<ItemCommission>().Length == 1);
            Assert.Equal(500, UserModel.User.baseInfo.gold);
            NoExceptions();
        }

        [Fact]
        public void AccumulatedEventRewardIsClaimed()
        {
            LogInToHome().EventClick();
            PopupGameEvents events = Shown(() => Object.FindObjectOfType<PopupGameEvents>());
            // The events popup builds its tabs after the answer arrives, so the tab count is
            // awaited before tab 1, the second tab, is clicked.
            Until(() => events.m_LstTabButton.Count == 2);
            events.m_LstTabButton[1].GetComponent<ButtonTabEvent>().OnClick();
            CellRewardAccumulatedEvent cell = Shown(() => Cells<CellRewardAccumulatedEvent>().FirstOrDefault(c => c.m_TextTitle.text == "Tiêu 100 vàng"));
            Assert.True(cell.m_GoButtonAction.activeSelf);
            cell.ButtonActionClick();
            // The button hiding shows the claim's answer was handled; the log check then shows
            // that the request carried e=8 and b=0.
            Until(() => !cell.m_GoButtonAction.activeSelf);
            Assert.Contains("claimAccumulated?e=8&b=0", TestGame.Log.ToString());
            NoExceptions();
        }

        /// <summary>Logs in and opens the clan screen from the home's centre menu, in clan clanId (0: none).</summary>
        private static ClanScene AtClan(int clanId)
        {
            LogInToHome();
            // The level is raised to the clan unlock level so the clan screen opens, and the clan
            // id is set before opening so the screen starts in that clan or in none.
            UserModel.User.baseInfo.level = XConstant.UNLOCK_CLAN_LV;
            UserModel.User.userClan.clanId = clanId;
            return OpenClan();
        }

        [Fact]
        public void FindClanListsTheClansFound()
        {
            AtClan(0).onFindButtonClick();
            PopupTopClan popup = Shown(() => Object.FindObjectOfType<PopupTopClan>());
            // With clan id 0 the popup opens on its find section, checked through the private
            // m_GoFind field.
            Assert.True(Field<GameObject>(popup, "m_GoFind").activeSelf);
            // ScriptedPlayer.Type fills the private name input as typing would, so onFindClick
            // reads "Hổ" from it.
            ScriptedPlayer.Type(popup, "m_InputName", "Hổ");
            popup.onFindClick();
            VerticalPoolGroup pool = Field<VerticalPoolGroup>(popup, "m_VPool");
            Until(() => CellTexts(pool).Length == 2);
            // Each cell text joins a name, a level and a member count, in the order the answer
            // lists the clans.
            Assert.Equal(new[] { "Mãnh Hổ - Cấp 2 - 8/20", "Hổ Vương - Cấp 4 - 15/30" }, CellTexts(pool));
            NoExceptions();
        }

        [Fact]
        public void ClanShopBuysAnEntryOfTheClansLevel()
        {
            AtClan(7).ClanShopClick();
            PopupShopClan popup = Shown(() => Object.FindObjectOfType<PopupShopClan>());
            VerticalPoolGroup pool = Field<VerticalPoolGroup>(popup, "m_VPool");
            Until(() => CellTexts(pool).Length == 2);
            // The pooled cells are reached only through the private m_Cells list, so the first
            // cell's button listeners are invoked directly, as a tap would.
            Field<List<GameObject>>(pool, "m_Cells")[0].GetComponent<Button>().onClick.Invoke();
            Confirm("Bạn muốn mua 5.000 bạc với giá 100?");
            PopupGif gif = Shown(() => Object.FindObjectOfType<PopupGif>());
            Assert.Equal("Mua thành công", gif.title.text);
            Assert.Equal(new[] { "5.000" }, RewardNumbers(gif));
            // Buying 5000 silver gives 20000 + 5000 = 25000; the clan donation total is then
            // checked as well.
            Assert.Equal(25000, UserModel.User.baseInfo.silver);
            Assert.Equal(400, UserModel.User.currClanDonated);
            NoExceptions();
        }

        [Fact]
        public void HeroSupportRequestIsSentToTheClanChat()
        {
            LogInToHome();
            // The clan id is set directly, without opening the clan screen, so the request is made
            // as a member of clan 7.
            UserModel.User.userClan.clanId = 7;
            Object.FindObjectOfType<HSHeroesScript>().onSpClick();
            PopupClanReqMsg popup = Shown(() => Object.FindObjectOfType<PopupClanReqMsg>());
            popup.onBtnClick("send");
            // A cooldown above 0 shows the answer was handled; by then the message input is
            // cleared and action 415 appears in the log.
            Until(() => UserModel.User.heroSupport.timeCD > 0);
            Assert.Equal(string.Empty, Field<InputField>(popup, "m_IfContent").text);
            Assert.Contains("request action= 415", TestGame.Log.ToString());
            NoExceptions();
        }

        [Fact]
        public void ClanWarAttackPlaysTheAnsweredBattle()
        {
            AtClan(7).onDaichienClick();
            ClanChienScene war = Shown(() => Object.FindObjectOfType<ClanChienScene>());
            // The war scene loads its player list after opening, so the enemy's info is awaited
            // before the enemy view is shown.
            Until(() => war.GetWarPlayerInfo("enemy1") != null);
            war.m_FrameAction.ButtonViewEnemyClick();
            // Several ClanWarUnit2 objects can exist, some inactive or without a player, so the
            // tapped one is the active unit whose player is enemy1.
            Object.FindObjectsOfType<ClanWarUnit2>().First(u => u.gameObject.activeInHierarchy && u.m_PlayerInfo != null && u.m_PlayerInfo.m_Username == "enemy1").OnUnitClick();
            Assert.True(war.m_FramePlayerInfo.m_ButtonAttack.activeSelf);
            war.m_FramePlayerInfo.ButtonAttackClick();
            // Both the scene switch and the enemy's first card are awaited, because the card
            // exists only after the battle scene has loaded.
            Until(() => SceneManager.GetActiveScene().name == "BattleScene" && GameObject.Find("card_enemy_1") != null);
            // backScene holds the scene the battle returns to, here the clan war screen.
            Assert.Equal("ClanChienScene", BattleModel.getInstance().backScene);
            Assert.Equal(4, GameObject.Find("card_enemy_1").GetComponent<CardHero>().mHero.id);
            NoExceptions();
        }

        /// <summary>Logs the player in, opens the battleground's kingdom war tab from the home and waits for its status.</summary>
        private static QuocChienTimePanel AtKingdomWarTab(string username = "player1", string password = "secret1")
        {
            LogInToHome(username, password);
            // The level is raised to the kingdom war unlock level before tab 1 opens; three time
            // rows mark the tab's status as loaded.
            UserModel.User.baseInfo.level = XConstant.UNLOCK_QUOCCHIEN_LV;
            OpenBattlegroundTab(1);
            QuocChienTimePanel panel = Shown(() => Object.FindObjectOfType<QuocChienTimePanel>());
            Until(() => panel.scrollviewTime.childCount == 3);
            return panel;
        }

        /// <summary>Picks kingdom 1 in the war scene; its battle panel shows the player's rank and points.</summary>
        private static PanelBattle FindInKingdomOne()
        {
            QuocChienScene scene = Shown(() => Object.FindObjectOfType<QuocChienScene>());
            // The kingdom panel must be showing before onKingdomClick(1), and the battle panel is
            // awaited after it because it opens only once the answer is handled.
            Until(() => scene.panelKingdom.activeSelf);
            scene.onKingdomClick(1);
            Until(() => scene.panelBattle.gameObject.activeSelf);
            return scene.panelBattle;
        }

        [Fact]
        public void KingdomWarIsJoinedThenEntered()
        {
            QuocChienTimePanel panel = AtKingdomWarTab();
            Assert.Equal("Tham Gia", panel.labelButton.text);
            // Child 1 of the time list, the second row, holds the 20:00 time.
            Assert.Equal("20:00", panel.scrollviewTime.GetChild(1).GetComponent<ItemTimeLoiDai>().timeLabel.text);
            panel.buttonClick();
            // The status the server pushes after the join turns the button to the war.
            Until(() => panel.labelButton.text == "Quốc chiến");
            // The join assigns the player to kingdom index 2 and sets newReg.
            Assert.Equal(2, UserModel.User.miniQuocChien.kingdomIndex);
            Assert.True(UserModel.User.miniQuocChien.newReg);

            // The second press, with the button now relabelled, opens the war scene instead of
            // joining again.
            panel.buttonClick();
            PanelBattle battle = FindInKingdomOne();
            Assert.Equal("5", battle.labelRank.text);
            Assert.Equal("90", battle.labelPoint.text);
            // Picking kingdom 1 records it as kingdomAtk, while kingdomIndex stays at the player's
            // own kingdom, 2.
            Assert.Equal(1, UserModel.User.miniQuocChien.kingdomAtk);
            // The opponents found in kingdom 1 (1853.json: two), and the third slot hidden.
            Assert.Equal(new[] { "Địch 1", "Địch 2" }, battle.mems.Where(m => m.gameObject.activeSelf).Select(m => m.labelName.text));
            NoExceptions();
        }

        [Fact]
        public void LastKingdomWarResultOpensThatWar()
        {
            // player2's war is over and its rewards are waiting (status 1 in player2/1850.json).
            QuocChienTimePanel panel = AtKingdomWarTab("player2", "secret2");
            // With a finished war the button offers the last result; pressing it opens the same
            // scene, where kingdom 1 shows rank 4 and 150 points.
            Assert.Equal("Kết quả lần trước", panel.labelButton.text);
            panel.buttonClick();
            PanelBattle battle = FindInKingdomOne();
            Assert.Equal(2, UserModel.User.miniQuocChien.kingdomIndex);
            Assert.Equal("4", battle.labelRank.text);
            Assert.Equal("150", battle.labelPoint.text);
            NoExceptions();
        }
    }
}
