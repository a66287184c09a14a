// Pieces of the war, league and battleground screens, each opened the way its caller opens it,
// with the server answer the caller hands it (stubs/Servers/data/game/<actionId>.json).
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using melrano;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;
using Object = UnityEngine.Object;
using static Tests.TestGame;

namespace Tests
{
    public class WarPiecesTests
    {
        /// <summary>Logs username in; at HomeScene the player gets the level the screen needs.</summary>
        private static void AtHome(int level, string username = "player1", string password = "secret1", string scene = "HomeScene")
        {
            LogIn(username, password, scene);
            UserModel.User.baseInfo.level = level;
        }

        [Fact]
        public void LeagueTabNeedsItsLevelThenShowsRankAndHistory()
        {
            // Below its level the league tab is refused and its panel is not made.
            AtHome(XConstant.UNLOCK_QUOCCHIEN_LV);
            OpenBattlegroundTab(5);
            Until(() => Toasted("Bạn cần đạt cấp độ 40"));
            // It shows once; the tabs and the first tab's panel stay.
            RunFrames(60);
            Assert.Single(Log.ToString().Split('\n'), line => line.Trim() == "Toast: Bạn cần đạt cấp độ 40");
            Assert.Equal(6, Object.FindObjectsOfType<TabBattleground>().Length);
            Assert.True(BattlegroundPanel<BasePanel>(7) is DungeonSceneScript);
            Assert.Null(GameObject.Find("PanelBG_5"));

            UserModel.User.baseInfo.level = XConstant.UNLOCK_LIENDAU_LV;
            Object.FindObjectsOfType<TabBattleground>().First(t => t.tabId == 5).onClickUI();
            PanelLiendau league = null;
            Until(() => GameObject.Find("PanelBG_5") != null && (league = GameObject.Find("PanelBG_5").GetComponent<PanelLiendau>()) != null && league.m_GroupMain.m_TextRank.text == "12");
            Assert.Equal("3/5", league.m_GroupMain.m_TextTurnLeft.text);

            league.m_GroupMain.ButtonHistoryClick();
            PopupHistoryLiendau history = null;
            Until(() => (history = Object.FindObjectOfType<PopupHistoryLiendau>()) != null && UserModel.User.getLogLDPvp);
            // The answer comes after the defence tab has drawn; pressing the tabs draws them again.
            GameObject[] forms = Field<GameObject[]>(history, "lstForm");
            PressTab(Field<Transform>(history, "tabGroups"), PopupHistoryLiendau.TAB_ATK);
            VerticalPoolGroup attacks = Field<VerticalPoolGroup>(forms[1].GetComponent<FormLogScript>(), "m_VPool");
            Until(() => CellTexts(attacks).Length == 1);
            Assert.Equal("Công - enemy2 (Thanh Phong): <color=#cd0000>Thua</color>", CellTexts(attacks)[0]);
            PressTab(Field<Transform>(history, "tabGroups"), PopupHistoryLiendau.TAB_DEF);
            VerticalPoolGroup defences = Field<VerticalPoolGroup>(forms[0].GetComponent<FormLogScript>(), "m_VPool");
            Until(() => CellTexts(defences).Length == 1);
            Assert.Equal("Thủ - enemy1 (Thanh Phong): <color=#d2d200>Thắng</color>", CellTexts(defences)[0]);
            NoExceptions();
        }

        [Fact]
        public void MissionReplaysListOtherPlayersBattles()
        {
            AtHome(6);
            Object.FindObjectOfType<MenuBottomScript>().onWorldMapClick();
            Until(() => Object.FindObjectOfType<MapScript>() != null);
            Object.FindObjectOfType<MapScript>().m_Missions[0].onClickUI();
            Object.FindObjectOfType<PopupMapMission>().onReplayClick();
            PopupListReplay replays = null;
            Until(() => (replays = Object.FindObjectOfType<PopupListReplay>()) != null
                && CellTexts(Field<VerticalPoolGroup>(replays, "m_VPool")).Length == 2);
            Assert.Equal("player2 - Cấp 12 - LC 25.000", CellTexts(Field<VerticalPoolGroup>(replays, "m_VPool"))[0]);
            // A row plays its battle (1006.json), which goes back to the map and its mission.
            Field<List<GameObject>>(Field<VerticalPoolGroup>(replays, "m_VPool"), "m_Cells")[0].GetComponent<Button>().onClick.Invoke();
            Until(() => SceneManager.GetActiveScene().name == "BattleScene");
            Assert.True(BattleModel.getInstance().isReplay);
            // The end popup names the log's player against the mission's monsters.
            Assert.Equal(new[] { "player2", "Quái" }, new[] { BattleModel.getInstance().nameTeam1, BattleModel.getInstance().nameTeam2 });
            Assert.Equal("WorldMapScene", BattleModel.getInstance().backScene);
            Assert.True(PopupMapMission.isShowSetting);
            PopupMapMission.isShowSetting = false;
            NoExceptions();
        }

        [Fact]
        public void ClanWarRewardShowsTheServersMessageAndRewards()
        {
            AtHome(XConstant.UNLOCK_CLAN_LV);
            UserModel.User.userClan = new ClanModel();
            UserModel.User.userClan.clanId = 7;
            OpenClan().onDaichienClick();
            Until(() => Object.FindObjectOfType<ClanChienScene>() != null && Object.FindObjectOfType<ClanChienScene>().GetWarPlayerInfo("enemy2") != null);

            // The war screen's member list answer (2117.json) carries the war's reward, which the server pushes.
            PopupClanChienReward popup = null;
            Until(() => (popup = Object.FindObjectOfType<PopupClanChienReward>()) != null);
            Assert.Equal("Liên minh chiến thắng", Field<Text>(popup, "m_TextTitle").text);
            Assert.Equal(2, Field<Transform>(popup, "m_TfReward").childCount);
            Assert.Equal(5000, UserModel.User.miniDaichien.reward.aLong[1]);
            NoExceptions();
        }

    }
}
