/*
 * Growth fund event with a buy button label and URL and a list of threshold rewards;
 * ParseGrowthFundEvent fills the label and URL from quButtonLabel and quUrlNext. GenTestData sets
 * a fixed background and label and adds twenty rewards, where even indices carry "url_action" and
 * odd ones an empty URL.
 */
using UnityEngine;
using System.Collections.Generic;

public class GameGrowthFundEvent : GameEventData
{
    public string buyButtonLabel = null;
    public string buyUrlNext = null;
    public List<GrowthFundReward> m_LstRewardData = new List<GrowthFundReward>();

    public GameGrowthFundEvent()
	{
	}

    public static GameGrowthFundEvent GenTestData(int eventId)
    {
        GameGrowthFundEvent evt = new GameGrowthFundEvent();
        evt.m_EventId = eventId;
        evt.m_PathImageBgr = "event/event_8";
        evt.buyButtonLabel = "Mua";

        for (int i = 0; i < 20; i++)
        {
            string btnTitle = (i % 2 == 0) ? "Nhận" : "Đã nhận";
            string url = (i % 2 == 0) ? "url_action" : string.Empty;
            GrowthFundReward reward = new GrowthFundReward(i, "Reward " + i, new List<int> { 1, 1, 1 }, btnTitle, url);
            evt.m_LstRewardData.Add(reward);
        }

        return evt;
    }
}
