/*
 * Holds the event data model. GameEventInfo is a list entry with id, template, name, time left,
 * and an optional icon, next URL and group; the constants give the template id of each event kind.
 * GameEventData carries the fields every event page shares, and each subclass adds its own reward
 * lists. Each subclass also has a static GenTestData that fills an instance with fixed placeholder
 * values.
 */
using System.Collections.Generic;
using UnityEngine;

public class GameEventInfo {
	public int m_EventId = -1;                                     // Server config
	public string m_PathImageIcon = string.Empty;  
	public string m_EventName = string.Empty;               // Server config
	public int m_TemplateId = 1;                            // Server config
	public string m_UrlNext = string.Empty;					// Server config

	public int m_TimeLeftInSec; 							// Server config


	// grouped events
	public bool isGrouped = false;
    /// <summary>
    /// Sub-events of a group. The constructor does not create the list, so it stays null until
    /// something assigns it.
    /// </summary>
    public List<GameEventInfo> groupEvent;
    public string m_Group = string.Empty;

    public const int EVENT_TOP_RACING_ITEM = 1;
    public const int EVENT_ACCUMULATED_ITEM = 2;
    public const int EVENT_FIGHT_BOSS = 3;
    public const int EVENT_EXCHANGE_ITEM = 4;
    public const int EVENT_GROWTH_FUND = 5;
    public const int EVENT_LOGIN_7_DAYS = 6;
    public const int EVENT_DISCOUNT_ITEM = 7;
    public const int EVENT_DEPLOANKHANVANG = 8;
    // The same ids under the names the event panels use (HttpEventLoader.ParseEventData).
    public const int TEMPLATE_TOP_RACING = 1, TEMPLATE_ACCUMULATED = 2, TEMPLATE_FIGHT_BOSS = 3, TEMPLATE_EXCHANGE_ITEM = 4,
        TEMPLATE_GROWTH_FUND = 5, TEMPLATE_7DAYS_LOGIN = 6, TEMPLATE_DISCOUNT_ITEM = 7, TEMPLATE_BATTLEGROUND = 8;



    /// <summary>
    /// The optional strings default to empty, matching the field initialisers; isGrouped and
    /// groupEvent keep their defaults.
    /// </summary>
    public GameEventInfo (int eventId, int templateId, string eventName, int timeLeft, string pathIcon = "", string urlNext = "", string group ="") {
		m_EventId = eventId;
		m_TemplateId = templateId;
		m_EventName = eventName;
		m_TimeLeftInSec = timeLeft;
		m_PathImageIcon = pathIcon;
		m_UrlNext = urlNext;
        m_Group = group;
		}
}




public class GameEventData {
	public int m_EventId = -1;									// Server config
	public string m_PathImageBgr = string.Empty;  				// Server config
	public string m_EventTitle = string.Empty;					// Server config
	public int m_TemplateId = -1;								// Server config

	public int m_TimeLeft;							            // Server config
	public string m_Desc = string.Empty;						// Server config
	public int m_CurrentFeatValue = 1;							// Server config//current slvi hiep khach //ngua
	public string m_PathImageFeat = string.Empty;				// Slvi hiep khack icon
	public string m_FeatDesc = string.Empty;					// Server config//description
    public bool isSub = false;
}





public class GameTopRacingEvent : GameEventData {
	/// <summary>
	/// TopRacingReward is the type that CellRewardTopRacingEvent.ShowData displays.
	/// </summary>
	public List<TopRacingReward> m_LstRewardData = new List<TopRacingReward>();
	public List<EventRankEntity> m_LstTopEntity = new List<EventRankEntity>();
	/// <summary>
	/// Fills fixed values and ten reward tiers; m_LstTopEntity stays empty.
	/// </summary>
	public static GameTopRacingEvent GenTestData(int eventId) {
		GameTopRacingEvent testData = new GameTopRacingEvent();
		testData.m_EventId = eventId;
		testData.m_EventTitle = "Su kien tich luy";
		testData.m_PathImageBgr = "hero_head/head_20";
		testData.m_TimeLeft = 12345;
		testData.m_Desc = "Long long descriptions";
		testData.m_CurrentFeatValue = 123;
		for (int i = 0; i < 10; i++) {
			// Creates tiers "Reward 0" to "Reward 9", each with the same three-entry data list.
			TopRacingReward reward = new TopRacingReward("Reward " + i, new List<int>{1, 1, 1});
			testData.m_LstRewardData.Add(reward);
		}
		return testData;
	}
}




public class GameAccumulatedEvent : GameEventData {
	public List<AccumulatedReward> m_LstRewardData = new List<AccumulatedReward>();
	public static GameAccumulatedEvent GenTestData(int eventId) {
		GameAccumulatedEvent testData = new GameAccumulatedEvent();
		testData.m_EventId = eventId;
		testData.m_EventTitle = "Su kien tich luy";
		testData.m_PathImageBgr = "hero_head/head_20";
		testData.m_TimeLeft = 12345;
		testData.m_Desc = "Long long descriptions";
		testData.m_CurrentFeatValue = 123;
		// Twenty tiers alternate: even indices get "url_action" and the "Nhận" label, while odd
		// ones get an empty URL and "Đã nhận". The fourth argument grows as (i + 1) × 100, giving
		// 100, 200 and so on up to 2000.
		for (int i = 0; i < 20; i++) {
			string descAction = i % 2 == 0 ? "Nhận" : "Đã nhận";
			string urlAction = i % 2 == 0 ? "url_action" : string.Empty;
			AccumulatedReward reward = new AccumulatedReward(i, "Reward " + i, new List<int> { 1, 1, 1 }, (i + 1) * 100, descAction, urlAction);
			testData.m_LstRewardData.Add(reward);
		}
		return testData;
	}
}




public class GameFightBossEvent : GameEventData {
	/// <summary>
	/// RewardModel lists built with the same parser the reward rows use.
	/// </summary>
	public List<RewardModel> m_LstReward = new List<RewardModel>();
	public List<RewardModel> m_LstSpecialReward = new List<RewardModel>();
	/// <summary>
	/// Percent labels, paired by index with m_LstSpecialReward.
	/// </summary>
	public List<int> m_LstSpecialRewardPercent = new List<int>();
	public int m_TotalHp = 100;			                    // Server config
	public int m_LostHp = 10;		                        // Server config
	public int m_FeatCostPerHit = 1;						// Server config

	public string m_BossId = string.Empty;					// Server config
	public float m_Scale = 1;								// Server config
	public float m_DurationEffect = 1.5f;					// Server config
	public string m_UrlHitBoss = string.Empty; 				// Server config
	public string m_ActionTitle = string.Empty; 			// Server config
	public string m_UrlGetReward = string.Empty; 			// Server config

	/// <summary>
	/// Fills fixed boss values. m_TotalHp 100, m_LostHp 10 and m_FeatCostPerHit 1 come from the
	/// field initialisers, and the URLs stay empty.
	/// </summary>
	public static GameFightBossEvent GenTestData(int eventId) {
		GameFightBossEvent testData = new GameFightBossEvent();
		testData.m_EventId = eventId;
		testData.m_EventTitle = "Su kien Hit boss";
		testData.m_PathImageBgr = "hero_head/head_20";
		testData.m_PathImageFeat = "hero_head/head_20";
		testData.m_BossId = "monster/3";
		testData.m_TimeLeft = 12345;
		testData.m_Desc = "Long long descriptions";
		testData.m_CurrentFeatValue = 123;
		testData.m_Scale = 1;
		testData.m_LstReward = RewardModel.parseListReward(new List<long> {1,1,1}, true);
		testData.m_LstSpecialReward = RewardModel.parseListReward(new List<long> {1,1,1,1,1,1 }, true);
		testData.m_LstSpecialRewardPercent = new List<int>{40, 60};
		// Only the first min(rewards, percents) special rewards get a note. With two percents, at
		// most the first two become "40%" and "60%", and any further rewards keep their note.
		int minLength = Mathf.Min(testData.m_LstSpecialReward.Count, testData.m_LstSpecialRewardPercent.Count);
		for (int i = 0; i < minLength; i++) {
			var reward = testData.m_LstSpecialReward[i];
			reward.m_Note = testData.m_LstSpecialRewardPercent[i] + "%";
		}
		return testData;
	}
}




public class GameExchangeItemEvent : GameEventData {
	/// <summary>
	/// Each entry's m_PathIconFeat is what CellExchangeItemEvent loads as its cost icon.
	/// </summary>
	public List<ItemExchangeReward> m_LstExchangeReward = new List<ItemExchangeReward>();
	public static GameExchangeItemEvent GenTestData(int eventId) {
		GameExchangeItemEvent testData = new GameExchangeItemEvent();
		testData.m_EventId = eventId;
		testData.m_EventTitle = "Su kien Doi qua";
		testData.m_PathImageBgr = "hero_head/head_20";
		testData.m_PathImageFeat = "hero_head/head_20";
		testData.m_TimeLeft = 12345;
		testData.m_Desc = "Long long descriptions";
		testData.m_CurrentFeatValue = 123;
		for (int i = 0; i < 20; i++) {
			// Twenty offers with the same reward list, each copying the event's feat icon path so
			// the rows show the event's own icon.
			var exchangeReward = new ItemExchangeReward(i, new List<long> {1, 1, 1}, 10, 100);
			exchangeReward.m_PathIconFeat = testData.m_PathImageFeat;
			testData.m_LstExchangeReward.Add(exchangeReward);
		}
		return testData;
	}
}
