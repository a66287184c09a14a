// The battle screens' requests answered by the stand-in server (stubs/Servers/data/game/<actionId>.json):
// the ranking (35, 36) and a player's card (239), the arena (1800-1804), the kungfu panel (317),
// the training map (1867-1871), the dungeon (1874, 1876) and the league (244, 246, 247, 255).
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
        private static List<GameObject> Cells(BasePoolGroup pool)
        {
            return Field<List<GameObject>>(pool, "m_Cells");
        }

        [Fact]
        public void RankingShowsTheTabsAndRowsAndARowOpensThePlayersCard()
        {
            LogIn();
            OpenScene("RankScene");
            RankScene rank = Object.FindObjectOfType<RankScene>();
            // The tab names (35.json) select the first tab, whose rows come from 36.json.
            Until(() => Cells(rank.scrollView).Count == 2);
            Assert.Equal(new[] { 1, 2 }, Cells(Field<HorizontalPoolGroup>(rank, "m_PoolTab")).Select(c => c.GetComponent<TabScript>().tabId));
            ItemRankTop second = Cells(rank.scrollView)[1].GetComponent<ItemRankTop>();
            Assert.Equal("player3", second.name.text);
            Assert.Equal("2", second.rank_lb.text);
            Assert.Equal("Cấp 25", second.point.text);

            // A row opens the player's card (239.json): two heroes of 1135 and 1160 power.
            Cells(rank.scrollView)[0].GetComponent<ItemRankTop>().OnItemClick();
            PopupAccountBriefInfo card = null;
            Until(() => (card = Object.FindObjectOfType<PopupAccountBriefInfo>()) != null && Field<Text>(card, "m_TextName").text == "player2");
            Assert.Equal("Cấp độ: 30", Field<Text>(card, "m_TextLevel").text);
            Assert.Equal("Lực chiến: 2.295", Field<Text>(card, "m_TextLc").text);
            NoExceptions();
        }
    }
}
