// The battle screens' requests answered by the stand-in server (stubs/Servers/data/game/<actionId>.json):
// the ranking (35, 36) and a player's card (239), the arena (1800-1804), the kungfu panel (317),
// the training map (1867-1871), the dungeon (1874-1879) and the league (244, 246, 247, 255).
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
    public class BattleScreenActionTests
    {
        /// <summary>Logs in at the level the tab needs and opens the battleground tab tabId; its panel.</summary>
        private static T AtBattlegroundTab<T>(int tabId, int level) where T : BasePanel
        {
            LogIn();
            UserModel.User.baseInfo.level = level;
            OpenBattlegroundTab(tabId);
            T panel = null;
            Until(() => (panel = BattlegroundPanel<T>(tabId)) != null);
            return panel;
        }

        [Fact]
        public void RankingShowsTheTabsAndRowsAndARowOpensThePlayersCard()
        {
            LogIn();
            OpenScene("RankScene");
            RankScene rank = Object.FindObjectOfType<RankScene>();
            // The tab names (35.json) select the first tab, whose rows come from 36.json with the second tab's.
            Until(() => Cells(rank.scrollView).Count == 2);
            Assert.Equal(new[] { 1, 2 }, Cells(Field<HorizontalPoolGroup>(rank, "m_PoolTab")).Select(c => c.GetComponent<TabScript>().tabId));
            ItemRankTop second = Cells(rank.scrollView)[1].GetComponent<ItemRankTop>();
            Assert.Equal("player3", second.name.text);
            Assert.Equal("2", second.rank_lb.text);
            Assert.Equal("Cấp 25", second.point.text);

            // The answer held the second tab's rows too: pressing it shows them without a request.
            Cells(Field<HorizontalPoolGroup>(rank, "m_PoolTab"))[1].GetComponent<TabScript>().onClickUI();
            Assert.Equal(3, Cells(rank.scrollView).Count);
            Assert.Equal("LC 9.000", Cells(rank.scrollView)[0].GetComponent<ItemRankTop>().point.text);

            // A row opens the player's card (239.json): two heroes of 1135 and 1160 power.
            Cells(rank.scrollView)[1].GetComponent<ItemRankTop>().OnItemClick();
            PopupAccountBriefInfo card = null;
            Until(() => (card = Object.FindObjectOfType<PopupAccountBriefInfo>()) != null && Field<Text>(card, "m_TextName").text == "player2");
            Assert.Equal("Cấp độ: 30", Field<Text>(card, "m_TextLevel").text);
            Assert.Equal("Lực chiến: 2.295", Field<Text>(card, "m_TextLc").text);
            NoExceptions();
        }

        [Fact]
        public void ArenaJoinsListsTheRankingAndFightsARival()
        {
            PanelBG_2 arena = AtBattlegroundTab<PanelBG_2>(3, XConstant.UNLOCK_LOIDAO_LV);
            LoiDaiTimePanel time = arena.loiDaiTimePanel.GetComponent<LoiDaiTimePanel>();
            // The status (1800.json): registration is open, the arena runs at 12:00 and 20:00.
            Until(() => time.scrollviewTime.childCount == 2);
            Assert.Equal("Tham Gia", time.labelButton.text);
            Assert.Equal("20:00", time.scrollviewTime.GetChild(1).GetComponent<ItemTimeLoiDai>().timeLabel.text);

            // Joining (1801.json) pushes the status of a running arena, which lists the ranking (1802.json).
            time.buttonClick();
            LoiDaiListPanel list = arena.loiDaiListPanel.GetComponent<LoiDaiListPanel>();
            Until(() => arena.loiDaiListPanel.activeSelf && Cells(list.scrollview).Count == 3);
            ItemRankLoiDai rival = Cells(list.scrollview)[0].GetComponent<ItemRankLoiDai>();
            Assert.Equal("player2", rival.labelName.text);
            Assert.Equal("120", rival.labelCup.text);
            Assert.Equal(100, UserModel.User.miniLoiDai.memberMe.point);

            // The fight (1803.json) comes with its result (1804): rank 1 with 130 points, then the battle.
            rival.btnChien();
            Until(() => SceneManager.GetActiveScene().name == "BattleScene" && GameObject.Find("card_enemy_0") != null);
            Assert.Equal(5, GameObject.Find("card_enemy_0").GetComponent<CardHero>().mHero.id);
            Assert.Equal("BattlegroundScene", BattleModel.getInstance().backScene);
            // Back on the battleground, Lôi đài is the fourth tab of the list.
            Assert.Equal(3, BattlegroundScene.idTabBegin);
            Assert.Equal(130, UserModel.User.miniLoiDai.memberMe.point);
            Assert.Equal(30, UserModel.User.miniLoiDai.addPoint);
            NoExceptions();
        }

        [Fact]
        public void KungfuPanelListsTheFragmentsAndOffersMergeOrRaid()
        {
            weldarel.PanelBG_1 kungfu = AtBattlegroundTab<weldarel.PanelBG_1>(2, XConstant.UNLOCK_BOSS_LV);
            // The fragments (317.json): 10 of Kiếm Phổ's 10, 4 of Thiết Bố Sam's 10.
            GridPoolGroup pool = Field<GridPoolGroup>(kungfu, "m_PoolSoul");
            Until(() => Cells(pool).Count == 2);
            KungfuSoulScript[] cells = Cells(pool).Select(c => c.GetComponent<KungfuSoulScript>()).ToArray();
            Assert.Equal("Kiếm Phổ", Field<Text>(cells[0], "m_TxtName").text);
            Assert.Equal("<color=yellow>4/10</color>", Field<Text>(cells[1], "m_TxtNum").text);
            Assert.True(Field<GameObject>(cells[0], "m_GoJoin").activeSelf);
            Assert.True(Field<GameObject>(cells[1], "m_GoSeize").activeSelf);
            Assert.False(Field<GameObject>(kungfu, "m_NoKungfu").activeSelf);

            // Merging (318.json) gives kungfu 305 and spends the fragments.
            cells[0].onBtnClick("join");
            Until(() => UserModel.User.dataKungfu.ContainsKey(305) && Cells(pool).Count == 1);
            // The raid lists two holders (1900.json); the first one's fight (1901.json) comes back to the kungfu tab.
            cells[1].onBtnClick("seize");
            VerticalPoolGroup seize = Field<VerticalPoolGroup>(kungfu, "m_PoolSeize");
            Until(() => Cells(seize).Count == 2);
            Assert.Equal("player3", Field<Text>(Cells(seize)[1].GetComponent<KungfuSeizeScript>(), "m_TxtName").text);
            Cells(seize)[0].GetComponent<KungfuSeizeScript>().onBtnClick();
            Until(() => SceneManager.GetActiveScene().name == "BattleScene");
            Assert.Equal("BattlegroundScene", BattleModel.getInstance().backScene);
            Assert.Equal(2, BattlegroundScene.idTabBegin);
            NoExceptions();
        }

        [Fact]
        public void DungeonFightsWithTheChosenHeroAndShowsTheNextGate()
        {
            LogIn();
            SceneManager.LoadScene("DungeonScene");
            DungeonSceneScript dungeon = GameObject.Find("Script").GetComponent<DungeonSceneScript>();
            // The status (1872.json) fields hero 2; hero 1 of the strip is chosen instead (1874.json).
            Until(() => dungeon.Txt_Gate.text == "Dễ: 2");
            CardHeroMiniScript[] strip = dungeon.groupCardMe.lstCardMe.ToArray();
            strip[0].onClick();
            Assert.Equal("100/100", Field<Text>(dungeon.cardMe, "m_TextHp").text);
            // The status's own choice and this one are both answered.
            Until(() => Log.ToString().Split("response action= 1874").Length == 3);

            // The fight (1876.json): hero 1 keeps 60 HP; at gate 3 the merchant stands before enemy hero 4.
            dungeon.battle();
            Until(() => dungeon.Txt_Gate.text == "Dễ: 3");
            Assert.Equal(0.6f, Field<Slider>(strip[0], "m_SliderHp").value);
            Assert.True(Field<GameObject>(strip[0], "m_GoCheck").activeSelf);
            Assert.Equal("4", dungeon.Img_IconHero.sprite.name);
            Assert.True(dungeon.Obj_buy.activeSelf);
            Assert.False(dungeon.Obj_attack.activeSelf);

            // The first potion (1875.json) brings hero 1 back to 90 HP.
            dungeon.UseItemHpClickItem1();
            Until(() => Field<Slider>(strip[0], "m_SliderHp").value == 0.9f);
            // The merchant's goods (1877.json): two of potion 1 for 20 gold, with 3 of item 46 and 2 of item 8.
            dungeon.xemBuy();
            PopupGif goods = null;
            Until(() => (goods = Object.FindObjectOfType<PopupGif>()) != null);
            Assert.Equal(new[] { "3", "2" }, goods.GetComponentsInChildren<ItemGif>().Select(c => Field<Text>(c, "number").text));
            // Buying (1878.json) pushes the status: one potion 1 used and two bought leave two.
            Assert.Equal("1", dungeon.Txt_Item1.text);
            goods.onClick();
            Until(() => dungeon.Txt_Item1.text == "2");
            Assert.Equal("90/100", Field<Text>(dungeon.cardMe, "m_TextHp").text);
            // Sending the merchant away (1879.json) brings enemy hero 4 forward.
            dungeon.cancelMerchant();
            Until(() => dungeon.Obj_attack.activeSelf);
            Assert.False(dungeon.Seller.activeSelf);
            NoExceptions();
        }

        /// <summary>The training panel, from its battleground tab.</summary>
        private static PanelKhoLuyen OpenTraining()
        {
            PanelKhoLuyen training = AtBattlegroundTab<PanelKhoLuyen>(6, XConstant.UNLOCK_KHOLUYEN_LV);
            // The status (1871.json): open for another hour, so the map (1867.json) is asked for.
            Until(() => training.m_LstPbAward.Count == 2);
            Assert.Equal("Kết thúc sau:", training.title_clock_txt.text);
            Assert.Equal(15, Field<List<GameObject>>(training, "m_LstGoHeroHead").Count);
            return training;
        }

        [Fact]
        public void TrainingMapShowsTheStagesAndFightsTheCurrentOne()
        {
            PanelKhoLuyen training = OpenTraining();
            // Stages 1 and 2 are beaten; stage 3 (trial3) is the one to fight.
            PlayerHeadKhoLuyen[] heads = Field<List<GameObject>>(training, "m_LstGoHeroHead").Select(h => h.GetComponent<PlayerHeadKhoLuyen>()).ToArray();
            Assert.Equal("trial3", Field<Text>(heads[2], "m_TextPlayerName").text);
            Assert.True(Field<GameObject>(heads[1], "m_GoDeath").activeSelf);
            Assert.False(Field<GameObject>(heads[2], "m_GoDeath").activeSelf);

            heads[2].OnPlayerClick();
            PopupKhoLuyenPlayerInfo info = Object.FindObjectOfType<PopupKhoLuyenPlayerInfo>();
            Assert.Equal("Cấp độ: 12", Field<Text>(info, "m_TextLevel").text);
            info.ButtonFightClick();
            // The own heroes (1868.json): heroes 1 and 2 are in the team.
            PopupKhoLuyenFormation formation = Object.FindObjectOfType<PopupKhoLuyenFormation>();
            Until(() => formation.m_PanelFormation.GetTeamFormation().mLstHeroSlot.Count == 2);
            Assert.Equal(new[] { 1, 2 }, formation.m_PanelFormation.GetTeamFormation().mLstHeroSlot.Select(s => s.mHeroId));

            // The fight (1869.json) plays its first battle, against hero 3.
            formation.ButtonFightClick();
            Until(() => SceneManager.GetActiveScene().name == "BattleScene" && GameObject.Find("card_enemy_0") != null);
            Assert.Equal(3, GameObject.Find("card_enemy_0").GetComponent<CardHero>().mHero.id);
            Assert.Equal("BattlegroundScene", BattleModel.getInstance().backScene);
            NoExceptions();
        }

        [Fact]
        public void TrainingChestIsClaimed()
        {
            PanelKhoLuyen training = OpenTraining();
            training.ButtonRewardClick();
            PopupKhoLuyenReward chests = Object.FindObjectOfType<PopupKhoLuyenReward>();
            RunFrames(1); // the chests get their index as the popup starts
            ChestReward first = Field<List<GameObject>>(chests, "m_LstGoChest")[0].GetComponent<ChestReward>();
            Assert.False(first.m_GoCheck.activeSelf);
            first.OnClick();
            PopupKhoLuyenViewReward view = Object.FindObjectOfType<PopupKhoLuyenViewReward>();
            Assert.True(view.m_GoButtonGetReward.activeSelf);
            // The claim (1870.json): chest 0 is received and gold goes to 700.
            view.ButtonGetRewardClick();
            Until(() => Toasted("Nhận thưởng thành công"));
            Assert.True(first.m_GoCheck.activeSelf);
            Assert.Equal(700, UserModel.User.baseInfo.gold);
            NoExceptions();
        }

        [Fact]
        public void LeagueFindsAnOpponentFightsAndShowsTheResult()
        {
            // The shipped player is of the league's level, and the battleground's hero list (220.json) holds its 15 heroes.
            LogIn();
            OpenBattlegroundTab(5);
            PanelLiendau league = null;
            Until(() => (league = BattlegroundPanel<PanelLiendau>(5)) != null);
            // The defence teams (244.json, the first of its two lists) let the player fight.
            Until(() => league.m_GroupMain.m_LienDauOk);
            Assert.Equal(new[] { 2, 5 }, league.m_LstHeroTeamDef[1].Select(h => h.resKey));

            // The opponents (246.json); the first is chosen.
            league.m_GroupMain.ButtonFightClick();
            PopupLienDauOpponents opponents = Object.FindObjectOfType<PopupLienDauOpponents>();
            Until(() => opponents.m_LstCellOpponentScript[1].m_TextPlayer.text == "player3");
            Assert.Equal("Hạng liên đấu:12", opponents.m_LstCellOpponentScript[0].m_TextRank.text);
            GroupLienDauAttack attack = league.m_GroupAttack;
            opponents.m_LstCellOpponentScript[0].OnBuuttonChienClick();
            // The attack teams (244.json, its second list) face the opponent's first team.
            Until(() => attack.m_CurrentTabIdx == 0);
            Assert.Equal("player2", attack.m_TextOpponentName.text);
            // Hero 5 in slot 0, hero 1 in slot 1 (the formation lists them by hero id).
            Assert.Equal(new[] { "1@1", "5@0" }, attack.m_FormationAttack.GetTeamFormation().mLstHeroSlot.Select(s => s.mHeroId + "@" + s.mSlotIdx));
            // The second opponent, chosen instead, brings his own teams: his second is heroes 3 and 4.
            league.m_GroupMain.ButtonFightClick();
            opponents = Object.FindObjectOfType<PopupLienDauOpponents>();
            Until(() => opponents.m_LstCellOpponentScript[1].m_TextPlayer.text == "player3");
            opponents.m_LstCellOpponentScript[1].OnBuuttonChienClick();
            Until(() => attack.m_TextOpponentName.text == "player3");
            // Tab 1 is pressed until the attack teams (244.json) are loaded again.
            Until(() => { attack.TabTeamClick(1); return attack.m_CurrentTabIdx == 1; });
            Assert.Equal(new[] { "3", "4" }, attack.m_HeadHerosEnemy.m_ListHeroEquip.Take(2).Select(h => Field<Image>(h, "m_ImageHero").sprite.name));

            // The fight (247.json) brings the league result (255) and two battles, played one after the other.
            attack.ButtonFightClick();
            Until(() => SceneManager.GetActiveScene().name == "BattleScene");
            HashSet<GGSkill> played = new HashSet<GGSkill>();
            PopupEndGame end = null;
            Until(() => { PlayEffectClips(played); return (end = Object.FindObjectOfType<PopupEndGame>()) != null; }, 60);
            Assert.True(end.m_ButtonNextFight.activeSelf);
            end.buttonNextFightClick();
            PopupLiendauResult result = null;
            Until(() => { PlayEffectClips(played); return (result = Object.FindObjectOfType<PopupLiendauResult>()) != null; }, 60);
            Assert.Equal("player2", Field<Text>(result, "m_TextPlayer2").text);
            Assert.Equal("2", Field<Text>(result, "m_TextResult1").text);
            Assert.Equal("1", Field<Text>(result, "m_TextResult2").text);
            Assert.Equal(900, UserModel.User.baseInfo.gold);
            NoExceptions();
        }
    }
}
