/*
 * Fetches event data over HTTP and turns server JSON into event objects. SendRequest starts a GET
 * on the given MonoBehaviour's coroutine and shows a loading indicator, and WaitForRequest hides
 * it when the response arrives. A successful body goes first through processPackage, which may
 * show a popup of rewards from a "detail" entry, and then to the callback given at construction.
 * The static GetUrl methods fill placeholders from UserModel, and all but GetUrlListEvents prefix
 * URL_BASE. ParseEventData picks a parser by template id; each parser reads header fields and then
 * one per-template list.
 */
using UnityEngine;
using System.Collections;
using System.Text;
using System;
using SimpleJSON;
using System.Collections.Generic;

public class HttpEventLoader
{
    /// <summary>
    /// Prefix joined in front of the relative event path by every GetUrl method except
    /// GetUrlListEvents; while it is empty, urlEvent is used as written.
    /// </summary>
    public static string URL_BASE = string.Empty;
    /// <summary>
    /// Template for the event list; GetUrlListEvents fills its {serverId} and {userId} placeholders
    /// and adds no URL_BASE prefix.
    /// </summary>
    public static string URL_EVENT_LIST = string.Empty;

    /// <summary>
    /// Runs the request coroutines; by Unity's rules a coroutine lives only as long as this
    /// behaviour does.
    /// </summary>
    public MonoBehaviour m_MonoBehavior;
    /// <summary>
    /// Receives the raw UTF-8 response text after processPackage has run; when it is null, only
    /// processPackage sees the data.
    /// </summary>
    public Action<string> m_ProcessDataCb;

    public HttpEventLoader(MonoBehaviour mh, Action<string> cb)
    {
        m_MonoBehavior = mh;
        m_ProcessDataCb = cb;
    }

    /// <summary>
    /// The form is created only for its headers; with null post data WWW issues a GET. The method
    /// returns at once, and the result arrives later in WaitForRequest.
    /// </summary>
    public void SendRequest(string url)
    {
        WWWForm form = new WWWForm();
        WWW www = new WWW(url, null, form.headers);
        
        Debug.Log("---- url : " + url);

        // Shown only when netControl exists; WaitForRequest makes the matching hideLoading call
        // under the same check.
        if (Game.Instance.netControl != null)
        {
            Game.Instance.netControl.showLoading();
        }
        
        m_MonoBehavior.StartCoroutine(WaitForRequest(www));
    }

    /// <summary>
    /// Yielding the WWW suspends the coroutine until the download finishes, with or without an
    /// error.
    /// </summary>
    private IEnumerator WaitForRequest(WWW www)
    {
        yield return www;

        // The indicator is hidden before either branch, so it goes away on failure as well as on
        // success.
        if (Game.Instance.netControl != null)
        {
            Game.Instance.netControl.hideLoading();
        }

        // A null or empty error means success; the body is decoded from the raw bytes as UTF-8.
        if (string.IsNullOrEmpty(www.error))
        {
            string respond = Encoding.UTF8.GetString(www.bytes);
            // processPackage runs before the callback, so any reward popup is requested before the
            // caller sees the text.
            processPackage(respond);

            if (m_ProcessDataCb != null)
            {
                m_ProcessDataCb(respond);
            }
        }
        else
        {
            // On failure a toast shows for 2 seconds and the callback is not called.
            Toast.show("Lỗi tải sự kiện", 2.0f);
        }
    }

    /// <summary>
    /// Looks for a "detail" entry whose value is itself JSON text holding reward numbers. For
    /// example, a body {"detail":"[5,9]"} yields 5 and 9, which go to RewardModel.parseListReward
    /// with false as the second argument. A popup appears only if that call returns at least one
    /// entry. Null or empty input does nothing.
    /// </summary>
    public void processPackage(string data)
    {
        if (string.IsNullOrEmpty(data) == false)
        {
            SimpleJSON.JSONClass respond = (SimpleJSON.JSONNode.Parse(data)).AsObject;
            if (respond["detail"] != null)
            {
                //get reward list and show
                SimpleJSON.JSONArray rewardList = (SimpleJSON.JSONNode.Parse(respond["detail"])).AsArray;
                // A missing or empty array leads to no popup.
                if (rewardList != null && rewardList.Count > 0)
                {
                    List<long> intArr = new List<long>();
                    for (int j = 0; j < rewardList.Count; j++)
                    {
                        // Each number is read through AsInt before being widened to long, so it
                        // passes through the int range on the way.
                        intArr.Add(rewardList[j].AsInt);
                    }

                    List<RewardModel> rew = RewardModel.parseListReward(intArr, false);
                    if (rew.Count > 0)
                    {
                        PopupGif.ShowYourself(rew);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Reads the user id and server id from UserModel when called, so baseInfo and loginInfo must
    /// already be set. For example, the template "list/{serverId}/{userId}" with server "s1" and
    /// user 42 becomes "list/s1/42".
    /// </summary>
    public static string GetUrlListEvents()
    {
        int userId = UserModel.getInstance().baseInfo.id;
        string serverId = UserModel.getInstance().loginInfo.serverId;

        string url = URL_EVENT_LIST.Replace("{serverId}", serverId);
        url = url.Replace("{userId}", userId + string.Empty);

        return url;
    }

    /// <summary>
    /// Appends urlEvent to URL_BASE and then fills {userId}, {eventId} and {serverId}.
    /// String.Replace changes every occurrence of a placeholder and leaves the string as it is when
    /// the placeholder is absent.
    /// </summary>
    public static string GetUrlEventDetail(string urlEvent, int eventId)
    {
        string url = URL_BASE + urlEvent;

        string serverId = UserModel.getInstance().loginInfo.serverId;
        int userId = UserModel.getInstance().baseInfo.id;
        url = url.Replace("{userId}", string.Empty + userId);
        url = url.Replace("{eventId}", string.Empty + eventId);
        url = url.Replace("{serverId}", string.Empty + serverId);

        return url;
    }

	/// <summary>
	/// Fills {userId}, {eventId}, {sessionId} from the login info, and {buttonPos} from idxReward.
	/// For example, "get?e={eventId}&amp;p={buttonPos}" with eventId 3 and idxReward 2 becomes
	/// URL_BASE + "get?e=3&amp;p=2".
	/// </summary>
	public static string GetUrlGetRewardAccumulatedEvent(string urlEvent, int eventId, int idxReward)
    {
        string url = URL_BASE + urlEvent;
        
        int userId = UserModel.getInstance().baseInfo.id;
        string sessionId = UserModel.getInstance().loginInfo.sessionId;

        url = url.Replace("{userId}", string.Empty + userId);
        url = url.Replace("{eventId}", string.Empty + eventId);
        url = url.Replace("{sessionId}", string.Empty + sessionId);
        url = url.Replace("{buttonPos}", string.Empty + idxReward);

        return url;
    }

    /// <summary>
    /// Fills the same four placeholders as GetUrlGetRewardAccumulatedEvent, and idxReward goes into
    /// {buttonPos}.
    /// </summary>
    public static string GetUrlGetRewardExchangeItemEvent(string urlEvent, int eventId, int idxReward)
    {
        string url = URL_BASE + urlEvent;
        int userId = UserModel.getInstance().baseInfo.id;
        string sessionId = UserModel.getInstance().loginInfo.sessionId;

        url = url.Replace("{userId}", string.Empty + userId);
        url = url.Replace("{eventId}", string.Empty + eventId);
        url = url.Replace("{sessionId}", string.Empty + sessionId);
        url = url.Replace("{buttonPos}", string.Empty + idxReward);

        return url;
    }

    /// <summary>
    /// Like the reward URLs but without {buttonPos}; a {buttonPos} left in urlEvent stays in the
    /// result unchanged.
    /// </summary>
    public static string GetUrlEventHitBoss(string urlEvent, int eventId)
    {
        string url = URL_BASE + urlEvent;
        int userId = UserModel.getInstance().baseInfo.id;
        string sessionId = UserModel.getInstance().loginInfo.sessionId;

        url = url.Replace("{userId}", string.Empty + userId);
        url = url.Replace("{eventId}", string.Empty + eventId);
        url = url.Replace("{sessionId}", string.Empty + sessionId);

        return url;
    }

    /// <summary>
    /// Same placeholder fill as the other reward URLs; the caller supplies the value for
    /// {buttonPos}.
    /// </summary>
    public static string GetUrlGetReward7DaysLoginEvent(string urlEvent, int eventId, int idxReward)
    {
        string url = URL_BASE + urlEvent;

        int userId = UserModel.getInstance().baseInfo.id;
        string sessionId = UserModel.getInstance().loginInfo.sessionId;

        url = url.Replace("{userId}", string.Empty + userId);
        url = url.Replace("{eventId}", string.Empty + eventId);
        url = url.Replace("{sessionId}", string.Empty + sessionId);
        url = url.Replace("{buttonPos}", string.Empty + idxReward);

        return url;
    }

    /// <summary>
    /// Same four placeholders again, with idxReward filling {buttonPos}.
    /// </summary>
    public static string GetUrlGetRewardGrowthFundEvent(string urlEvent, int eventId, int idxReward)
    {
        string url = URL_BASE + urlEvent;

        int userId = UserModel.getInstance().baseInfo.id;
        string sessionId = UserModel.getInstance().loginInfo.sessionId;

        url = url.Replace("{userId}", string.Empty + userId);
        url = url.Replace("{eventId}", string.Empty + eventId);
        url = url.Replace("{sessionId}", string.Empty + sessionId);
        url = url.Replace("{buttonPos}", string.Empty + idxReward);

        return url;
    }

    /// <summary>
    /// Generic reward URL with the same four placeholders as the per-template builders above.
    /// </summary>
    public static string GetUrlGetRewardEventCommon(string urlEvent, int eventId, int idxReward)
    {
        string url = URL_BASE + urlEvent;

        int userId = UserModel.getInstance().baseInfo.id;
        string sessionId = UserModel.getInstance().loginInfo.sessionId;

        url = url.Replace("{userId}", string.Empty + userId);
        url = url.Replace("{eventId}", string.Empty + eventId);
        url = url.Replace("{sessionId}", string.Empty + sessionId);
        url = url.Replace("{buttonPos}", string.Empty + idxReward);

        return url;
    }

    /// <summary>
    /// Fills only {userId} and {serverId}; any {eventId} or {sessionId} in urlEvent stays in the
    /// result as written.
    /// </summary>
    public static string GetUrlBXHBattlegroundEvent(string urlEvent)
    {
        string url = URL_BASE + urlEvent;

        int userId = UserModel.getInstance().baseInfo.id;
        string serverId = UserModel.getInstance().loginInfo.serverId;

        url = url.Replace("{userId}", string.Empty + userId);
        url = url.Replace("{serverId}", string.Empty + serverId);

        return url;
    }

    /// <summary>
    /// Fills only {userId}; every other placeholder in urlEvent is left as written.
    /// </summary>
    public static string GetUrlAccumulatedRewardsBattlegroundEvent(string urlEvent)
    {
        string url = URL_BASE + urlEvent;

        int userId = UserModel.getInstance().baseInfo.id;

        url = url.Replace("{userId}", string.Empty + userId);        
        return url;
    }

    /// <summary>
    /// The camp index idxCamp goes into the same {buttonPos} placeholder that the reward builders
    /// use.
    /// </summary>
    public static string GetUrlStrikeBattlegroundEvent(string urlEvent, int eventId, int idxCamp)
    {
        string url = URL_BASE + urlEvent;

        int userId = UserModel.getInstance().baseInfo.id;
        string sessionId = UserModel.getInstance().loginInfo.sessionId;

        url = url.Replace("{userId}", string.Empty + userId);
        url = url.Replace("{eventId}", string.Empty + eventId);
        url = url.Replace("{sessionId}", string.Empty + sessionId);
        url = url.Replace("{buttonPos}", string.Empty + idxCamp);

        return url;
    }

    /// <summary>
    /// Maps the template id to a parser: 1 top racing, 2 accumulated, 3 boss, 4 exchange item, 5
    /// growth fund, 6 seven-day login, 7 discount item, 8 battleground. Any other id, such as 0 or
    /// 9, returns null, so callers must check the result. Each test is an exact match, so 6 coming
    /// before 5 in the chain changes nothing.
    /// </summary>
    public static GameEventData ParseEventData(int templateId, string json)
    {
        if (templateId == 1)
        {
            return HttpEventLoader.ParseTopRacingEvent(json);
        }
        else if (templateId == 2)
        {
            return HttpEventLoader.ParseAccumulatedEvent(json);
        }
        else if (templateId == 3)
        {
            return HttpEventLoader.ParseFightBossEvent(json);
        }
        else if (templateId == 4)
        {
            return HttpEventLoader.ParseExchangeItemEvent(json);
        }
        else if (templateId == 6)
        {
            return HttpEventLoader.Parse7DaysLoginEvent(json);
        }
        else if (templateId == 5)           //growth fund event
        {
            return HttpEventLoader.ParseGrowthFundEvent(json);
        }
        else if (templateId == 7)           //discount item event
        {
            return HttpEventLoader.ParseDiscountItemEvent(json);
        }
        else if (templateId == 8)
        {
            return HttpEventLoader.ParseBattlegroundEvent(json);
        }

        return null;
    }

    //manager_event_exchange
    private static GameExchangeItemEvent ParseExchangeItemEvent(string json)
    {
        // Header fields come from image, imgType, desc, title, sum and sumDesc. Each entry of
        // itemBuyingList becomes one ItemExchangeReward, kept in list order.
        SimpleJSON.JSONClass respond = (SimpleJSON.JSONNode.Parse(json)).AsObject;
        GameExchangeItemEvent evt = new GameExchangeItemEvent();
        evt.m_PathImageBgr = (string)respond["image"];
        evt.m_PathImageFeat = (string)respond["imgType"];

        // When the test flag is set, a fixed path replaces imgType for the event and, because it
        // is copied into each item below, for every item too.
        if (PopupGameEvents.TEST_EVENT_ICON_IMAGE)
        {
            evt.m_PathImageFeat = "hero_head/head_2";
        }

        evt.m_Desc = (string)respond["desc"];
        evt.m_EventTitle = (string)respond["title"];
        evt.m_CurrentFeatValue = respond["sum"].AsInt;
        evt.m_FeatDesc = (string)respond["sumDesc"];

        // Each entry supplies id, quantity, price, urlNext and an item field holding JSON text of
        // reward numbers.
        SimpleJSON.JSONArray data = (SimpleJSON.JSONArray)respond["itemBuyingList"].AsArray;
        for (int i = 0; i < data.Count; i++)
        {
            SimpleJSON.JSONClass vlo = data[i].AsObject;
            int itemId = vlo["id"].AsInt;
            int numExchangeLeft = vlo["quantity"].AsInt;
            int cost = vlo["price"].AsInt;
            string urlActionReward = vlo["urlNext"].Value;

            // The item value is turned into text and parsed again, so it must hold JSON array
            // text; a null array leaves the number list empty.
            SimpleJSON.JSONArray rewardList = (SimpleJSON.JSONNode.Parse(vlo["item"])).AsArray;

            List<long> intArr = new List<long>();
            if (rewardList != null)
            {
                for (int j = 0; j < rewardList.Count; j++)
                {
                    intArr.Add(rewardList[j].AsInt);
                }
            }

            ItemExchangeReward itmRw = new ItemExchangeReward(itemId, intArr, numExchangeLeft, cost);
            // The URL and icon are set after construction because the constructor sets only the
            // id, rewards, count and cost, and it clears the icon path.
            itmRw.m_UrlAction = urlActionReward;
            itmRw.m_PathIconFeat = evt.m_PathImageFeat;

            evt.m_LstExchangeReward.Add(itmRw);
        }

        return evt;
    }

    //boss_event
    private static GameFightBossEvent ParseFightBossEvent(string json)
    {
        // Reads the shared header fields and takes oneHit as the feat cost per hit. It then reads
        // the last-hit reward, the special rewards with their percent notes, and the boss state
        // and URLs.
        SimpleJSON.JSONClass respond = (SimpleJSON.JSONNode.Parse(json)).AsObject;
        GameFightBossEvent evt = new GameFightBossEvent();
        evt.m_PathImageBgr = (string)respond["image"];
        evt.m_PathImageFeat = (string)respond["imgType"];

        if (PopupGameEvents.TEST_EVENT_ICON_IMAGE)
        {
            evt.m_PathImageFeat = "hero_head/head_2";
        }

        evt.m_Desc = (string)respond["desc"];
        evt.m_EventTitle = (string)respond["title"];
        evt.m_CurrentFeatValue = respond["sum"].AsInt;
        evt.m_FeatDesc = (string)respond["sumDesc"];
        evt.m_FeatCostPerHit = respond["oneHit"].AsInt;

        //parse reward
        SimpleJSON.JSONArray lastHitRw = (SimpleJSON.JSONNode.Parse(respond["reward"])).AsArray;
        // The reward field is JSON array text; a null parse leaves this list empty, and
        // parseListReward then receives an empty list.
        List<long> lastHitRewardList = new List<long>();
        if (lastHitRw != null)
        {
            for (int j = 0; j < lastHitRw.Count; j++)
            {
                lastHitRewardList.Add(lastHitRw[j].AsInt);
            }
        }

        evt.m_LstReward = RewardModel.parseListReward(lastHitRewardList);

        //special reward
        SimpleJSON.JSONArray specialRwList = (SimpleJSON.JSONArray)respond["specialRewardList"].AsArray;
        // Each special reward entry is itself JSON array text. All RewardModels it yields are
        // appended, so one entry can add several items to m_LstSpecialReward.
        for (int i = 0; i < specialRwList.Count; i++)
        {
            SimpleJSON.JSONArray sp = (SimpleJSON.JSONNode.Parse(specialRwList[i])).AsArray;
            List<long> rewardsData = new List<long>();
            for (int j = 0; j < sp.Count; j++)
            {
                rewardsData.Add(sp[j].AsInt);
            }

            evt.m_LstSpecialReward.AddRange(RewardModel.parseListReward(rewardsData));
        }

        //special rw percent
        SimpleJSON.JSONArray specialRwPercentList = (SimpleJSON.JSONArray)respond["specialRewardPercentList"].AsArray;
        // Percents pair with m_LstSpecialReward by index. For example, percents 30 and 70 with
        // three special rewards set the notes "30%" and "70%" on the first two and leave the third
        // alone. Percents beyond the reward count are ignored.
        for (int i = 0; i < specialRwPercentList.Count; i++)
        {
            if (i < evt.m_LstSpecialReward.Count)
            {
                string percentText = specialRwPercentList[i].AsInt + "%";
                Debug.Log("-------- Set percent reward: " + percentText);
                evt.m_LstSpecialReward[i].m_Note = percentText;
            }
        }

        evt.m_TotalHp = respond["monsterHP"].AsInt;
        // A missing or zero monsterHP reads as 0 through AsInt and is stored as 1, so m_TotalHp is
        // never zero; negative values are kept.
        if (evt.m_TotalHp == 0)
            evt.m_TotalHp = 1;

        // totalHit is stored as the hp already lost and is not compared with m_TotalHp.
        evt.m_LostHp = respond["totalHit"].AsInt;
        evt.m_BossId = respond["imgMonster"].Value;
        evt.m_DurationEffect = respond["durationHitEffect"].AsFloat;
        evt.m_UrlHitBoss = respond["urlHit"].Value;
        evt.m_UrlGetReward = respond["urlNext"].Value;
        evt.m_ActionTitle = respond["buttonLabel"].Value;

        return evt;
    }

    private static GameAccumulatedEvent ParseAccumulatedEvent(string json)
    {
        // Each accumulatedRewardList entry becomes an AccumulatedReward holding the id as its
        // index, thresholdDesc as its title, threshold as the feat required, and the button label
        // and URL.
        SimpleJSON.JSONClass respond = (SimpleJSON.JSONNode.Parse(json)).AsObject;
        GameAccumulatedEvent wheelEvt = new GameAccumulatedEvent();
        wheelEvt.m_PathImageBgr = (string)respond["image"];
        wheelEvt.m_PathImageFeat = (string)respond["imgType"];

        if (PopupGameEvents.TEST_EVENT_ICON_IMAGE)
        {
            wheelEvt.m_PathImageFeat = "hero_head/head_2";
        }

        wheelEvt.m_Desc = (string)respond["desc"];
        wheelEvt.m_EventTitle = (string)respond["title"];
        wheelEvt.m_CurrentFeatValue = respond["sum"].AsInt;
        wheelEvt.m_FeatDesc = (string)respond["sumDesc"];

        SimpleJSON.JSONArray data = (SimpleJSON.JSONArray)respond["accumulatedRewardList"].AsArray;
        for (int i = 0; i < data.Count; i++)
        {
            SimpleJSON.JSONClass vlo = data[i].AsObject;
            int thres = vlo["threshold"].AsInt;
            string thresholdDesc = (string)vlo["thresholdDesc"];
            string urlAction = (string)vlo["urlNext"];
            string textAction = (string)vlo["buttonLabel"];
            int id = vlo["id"].AsInt;
                                               
            // The reward value is JSON array text parsed a second time; a null result gives an
            // empty reward list.
            SimpleJSON.JSONArray reward = (SimpleJSON.JSONNode.Parse(vlo["reward"])).AsArray;
            List<int> intArr = new List<int>();
            if (reward != null)
            {
                for (int j = 0; j < reward.Count; j++)
                {
                    intArr.Add(reward[j].AsInt);
                }
            }

            // The argument order differs from the reads above: thresholdDesc goes to the title and
            // threshold to the accumulated feat.
            AccumulatedReward cmr = new AccumulatedReward(id, thresholdDesc, intArr, thres, textAction, urlAction);
            wheelEvt.m_LstRewardData.Add(cmr);
        }

        return wheelEvt;
    }

    private static GameTopRacingEvent ParseTopRacingEvent(string json)
    {
        // Builds a top racing event from the rewards in thresholdList and the ranking in topList.
        // Here the test flag replaces the background as well as the feat image.
        SimpleJSON.JSONClass respond = (SimpleJSON.JSONNode.Parse(json)).AsObject;
        GameTopRacingEvent wheelEvt = new GameTopRacingEvent();
        wheelEvt.m_PathImageBgr = (string)respond["image"];
        wheelEvt.m_PathImageFeat = (string)respond["imgType"];

        if (PopupGameEvents.TEST_EVENT_ICON_IMAGE)
        {
            wheelEvt.m_PathImageBgr = "hero_head/head_2";
            wheelEvt.m_PathImageFeat = "hero_head/head_2";
        }

        wheelEvt.m_Desc = (string)respond["desc"];
        wheelEvt.m_EventTitle = (string)respond["title"];
        wheelEvt.m_CurrentFeatValue = respond["sum"].AsInt;
        wheelEvt.m_FeatDesc = (string)respond["sumDesc"];

        // Each threshold carries only a description and reward numbers; no id or URL is read.
        SimpleJSON.JSONArray data = (SimpleJSON.JSONArray)respond["thresholdList"].AsArray;
        for (int i = 0; i < data.Count; i++)
        {
            SimpleJSON.JSONClass vlo = data[i].AsObject;
            string title = (string)vlo["thresholdDesc"];
            SimpleJSON.JSONArray reward = (SimpleJSON.JSONNode.Parse(vlo["reward"])).AsArray;
            List<int> intArr = new List<int>();
            if (reward != null)
            {
                for (int j = 0; j < reward.Count; j++)
                {
                    intArr.Add(reward[j].AsInt);
                }
            }
            
            TopRacingReward tcmr = new TopRacingReward(title, intArr);
            wheelEvt.m_LstRewardData.Add(tcmr);
        }

        // topList keeps the server's order, and the loop index becomes each entry's rank index,
        // starting at 0.
        SimpleJSON.JSONArray topList = (SimpleJSON.JSONArray)respond["topList"].AsArray;
        for (int j = 0; j < topList.Count; j++)
        {
            SimpleJSON.JSONClass vlo = topList[j].AsObject;

            int featValue = vlo["sum"].AsInt;
            string featTitle = (string)vlo["sumDesc"];
            string name = (string)vlo["name"];
            string avt = (string)vlo["avatar"];

            //special test avatr
            if (PopupGameEvents.TEST_EVENT_ICON_IMAGE)
            {
                // The test flag replaces each player's avatar path too.
                avt = "hero_head/head_2";                
            }


            // Every entry shares the event's feat image, which already reflects the test flag.
            EventRankEntity mem = new EventRankEntity(j, avt, wheelEvt.m_PathImageFeat, name, featValue, featTitle);
            wheelEvt.m_LstTopEntity.Add(mem);
        }

        return wheelEvt;
    }

    private static Game7DaysLoginEvent Parse7DaysLoginEvent(string json)
    {
        // Reads image, desc and title, then one LoginReward per loginTickRewardList entry; imgType
        // and sum are not read.
        SimpleJSON.JSONClass respond = (SimpleJSON.JSONNode.Parse(json)).AsObject;
        Game7DaysLoginEvent event7Days = new Game7DaysLoginEvent();
        event7Days.m_PathImageBgr = (string)respond["image"];

        if (PopupGameEvents.TEST_EVENT_ICON_IMAGE)
        {
            event7Days.m_PathImageFeat = "hero_head/head_2";
        }

        event7Days.m_Desc = (string)respond["desc"];
        event7Days.m_EventTitle = (string)respond["title"];

        SimpleJSON.JSONArray data = (SimpleJSON.JSONArray)respond["loginTickRewardList"].AsArray;
        for (int i = 0; i < data.Count; i++)
        {
            SimpleJSON.JSONClass vlo = data[i].AsObject;
            // The title is built on the client from the 1-based position rather than taken from
            // the JSON, so the first entry ends in 1 and the seventh in 7.
            string thresholdDesc = "Ngày thứ " + (i + 1);
            string urlAction = (string)vlo["urlNext"];
            string textAction = (string)vlo["buttonLabel"];
            int id = vlo["id"].AsInt;

            // The reward value is JSON array text; a null parse leaves the day's reward list
            // empty.
            SimpleJSON.JSONArray reward = (SimpleJSON.JSONNode.Parse(vlo["reward"])).AsArray;
            List<int> intArr = new List<int>();
            if (reward != null)
            {
                for (int j = 0; j < reward.Count; j++)
                {
                    intArr.Add(reward[j].AsInt);
                }
            }

            LoginReward cmr = new LoginReward(id, thresholdDesc, intArr, textAction, urlAction);
            event7Days.m_LstRewardData.Add(cmr);
        }

        return event7Days;
    }

    private static GameGrowthFundEvent ParseGrowthFundEvent(string json)
    {
        // Reads image, desc, and the buy button label and URL from quButtonLabel and quUrlNext;
        // the title is not read here.
        SimpleJSON.JSONClass respond = (SimpleJSON.JSONNode.Parse(json)).AsObject;
        GameGrowthFundEvent evt = new GameGrowthFundEvent();
        evt.m_PathImageBgr = (string)respond["image"];

        if (PopupGameEvents.TEST_EVENT_ICON_IMAGE)
        {
            evt.m_PathImageFeat = "hero_head/head_2";
        }

        evt.m_Desc = (string)respond["desc"];
        evt.buyButtonLabel = (string)respond["quButtonLabel"];
        evt.buyUrlNext = (string)respond["quUrlNext"];
        

        // Uses the same accumulatedRewardList key as the accumulated template, but keeps only the
        // threshold description and no threshold number.
        SimpleJSON.JSONArray data = (SimpleJSON.JSONArray)respond["accumulatedRewardList"].AsArray;
        for (int i = 0; i < data.Count; i++)
        {
            SimpleJSON.JSONClass vlo = data[i].AsObject;
            string thresholdDesc = (string)vlo["thresholdDesc"];
            string urlAction = (string)vlo["urlNext"];
            string textAction = (string)vlo["buttonLabel"];
            int id = vlo["id"].AsInt;

            SimpleJSON.JSONArray reward = (SimpleJSON.JSONNode.Parse(vlo["reward"])).AsArray;
            List<int> intArr = new List<int>();
            if (reward != null)
            {
                for (int j = 0; j < reward.Count; j++)
                {
                    intArr.Add(reward[j].AsInt);
                }
            }

            GrowthFundReward cmr = new GrowthFundReward(id, thresholdDesc, intArr, textAction, urlAction);
            evt.m_LstRewardData.Add(cmr);
        }

        return evt;
    }

    private static GameDiscountItemEvent ParseDiscountItemEvent(string json)
    {
        // imgType is read once at event level and copied into every DiscountItemReward as its
        // price image.
        SimpleJSON.JSONClass respond = (SimpleJSON.JSONNode.Parse(json)).AsObject;
        GameDiscountItemEvent evt = new GameDiscountItemEvent();
        evt.m_PathImageBgr = (string)respond["image"];

        if (PopupGameEvents.TEST_EVENT_ICON_IMAGE)
        {
            evt.m_PathImageFeat = "hero_head/head_2";
        }

        evt.m_Desc = (string)respond["desc"];
        evt.m_EventTitle = (string)respond["title"];
        string imgPrice = (string)respond["imgType"];

        SimpleJSON.JSONArray data = (SimpleJSON.JSONArray)respond["list"].AsArray;
        for (int i = 0; i < data.Count; i++)
        {
            SimpleJSON.JSONClass vlo = data[i].AsObject;
            // threshold1Desc and threshold2Desc become the level and VIP requirement texts.
            string requireLvl = (string)vlo["threshold1Desc"];
            string requireVIP = (string)vlo["threshold2Desc"];
            string urlAction = (string)vlo["urlNext"];
            string textAction = (string)vlo["buttonLabel"];
            // discountPercent is read as an int and turned into text, so a missing value becomes
            // "0".
            string discountPercentDesc = vlo["discountPercent"].AsInt.ToString();
            string fullPriceDesc = (string)vlo["fullPriceDesc"];
            string priceDesc = (string)vlo["priceDesc"];
            int id = vlo["id"].AsInt;

            // The rewards here come from the item key, not from reward.
            SimpleJSON.JSONArray reward = (SimpleJSON.JSONNode.Parse(vlo["item"])).AsArray;
            List<int> intArr = new List<int>();
            if (reward != null)
            {
                for (int j = 0; j < reward.Count; j++)
                {
                    intArr.Add(reward[j].AsInt);
                }
            }

            DiscountItemReward cmr = new DiscountItemReward(id, requireLvl, requireVIP, intArr, textAction, urlAction, 
                discountPercentDesc, fullPriceDesc, priceDesc, imgPrice);
            evt.m_LstRewardData.Add(cmr);
        }

        return evt;
    }

    private static GameBattlegroundEvent ParseBattlegroundEvent(string json)
    {
        // Reads the header fields, the resource id, two list URLs from urlList1 and urlList2, and
        // one CampInfo per entry of list.
        SimpleJSON.JSONClass respond = (SimpleJSON.JSONNode.Parse(json)).AsObject;
        GameBattlegroundEvent evt = new GameBattlegroundEvent();
        evt.m_PathImageBgr = (string)respond["image"];

        if (PopupGameEvents.TEST_EVENT_ICON_IMAGE)
        {
            evt.m_PathImageFeat = "hero_head/head_2";
        }

        evt.m_Desc = (string)respond["desc"];
        evt.m_EventTitle = (string)respond["title"];
        // This value is the feat image copied into each CampInfo below.
        evt.m_PathImageFeat = (string)respond["imgType"];
        evt.m_resourceId = (string)respond["resourceId"];
        evt.m_UrlTopItem = (string)respond["urlList1"];
        evt.m_UrlAccumulatedReward = (string)respond["urlList2"];
        evt.m_FeatDesc = (string)respond["sumDesc"];

        SimpleJSON.JSONArray data = (SimpleJSON.JSONArray)respond["list"].AsArray;
        for (int i = 0; i < data.Count; i++)
        {
            SimpleJSON.JSONClass vlo = data[i].AsObject;
            int id = vlo["id"].AsInt;
            // The camp's attack fee comes from the threshold key.
            int feeAttack = vlo["threshold"].AsInt;
            string urlStrike = vlo["urlStrike"].Value;
            string urlReward = vlo["urlReward"].Value;

            CampInfo camp = new CampInfo(id, feeAttack, evt.m_PathImageFeat, urlStrike, urlReward);
            evt.m_LstCampData.Add(camp);
        }

        return evt;
    }
}
