/*
 * Discount item event holding the entries ParseDiscountItemEvent reads; GenTestData sets only the
 * event id and leaves the list empty.
 */
using UnityEngine;
using System.Collections.Generic;

public class GameDiscountItemEvent : GameEventData
{
    public List<DiscountItemReward> m_LstRewardData = new List<DiscountItemReward>();

    public GameDiscountItemEvent()
	{
	}

    public static GameDiscountItemEvent GenTestData(int eventId)
    {
        GameDiscountItemEvent evt = new GameDiscountItemEvent();
        evt.m_EventId = eventId;
        return evt;
    }
}
