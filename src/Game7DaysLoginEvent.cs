/*
 * Event holding one LoginReward per login day, filled by Parse7DaysLoginEvent. GenTestData builds
 * a fixed sample instead: twenty rewards, where even indices get the first button label and the
 * URL "url_action" and odd ones get the second label and an empty URL.
 */
using UnityEngine;
using System.Collections.Generic;

public class Game7DaysLoginEvent : GameEventData
{
    public List<LoginReward> m_LstRewardData = new List<LoginReward>();

	public Game7DaysLoginEvent ()
	{
	}

    public static Game7DaysLoginEvent GenTestData(int eventId)
    {
        Game7DaysLoginEvent evt = new Game7DaysLoginEvent();
        evt.m_EventId = eventId;
        evt.m_EventTitle = "Su kien 7 ngay dang nhap";
        evt.m_TimeLeft = 12345; //totally second
        evt.m_Desc = "Long long descriptions";

        for (int i = 0; i < 20; i++)
        {
            string btnTitle = (i % 2 == 0) ? "Nhận" : "Đã nhận";
            string url = (i % 2 == 0) ? "url_action" : string.Empty;
            LoginReward reward = new LoginReward(i, "Reward " + i, new List<int> { 1, 1, 1 }, btnTitle, url);
            evt.m_LstRewardData.Add(reward);
        }

        return evt;
    }
}
