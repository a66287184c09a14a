/*
 * Shows a growth-fund event. LoadEventData fills the info box and offers a buy action when a buy
 * URL is present. It then wraps the reward rows as objects and binds them into a vertical pool.
 * BuyClickCB sends the URL built by GetUrlBuyGrowthFundEvent, shows the server's desc text and
 * hides the action button.
 */
using System.Collections.Generic;
using UnityEngine;

using SimpleJSON;
using System;
using UnityEngine.UI;

public class PanelGrowthFundEvent : MonoBehaviour {
    public BoxGameEventInfo m_BoxEventInfo;
    public VerticalPoolGroup m_PoolGroup;
    private bool m_InitPool = false;
    private GameGrowthFundEvent m_GameEvent;

    public void LoadEventData(GameGrowthFundEvent gameEvent, bool isFresh = false)
    {
        m_GameEvent = gameEvent;
        
        m_BoxEventInfo.SetInfo(gameEvent.m_EventTitle, gameEvent.m_TimeLeft, gameEvent.m_FeatDesc, gameEvent.m_PathImageFeat, gameEvent.m_Desc);
        m_BoxEventInfo.SetBackground(gameEvent.m_PathImageBgr);
        // Without a buy URL no action callback is set on the info box.
        if(!string.IsNullOrEmpty(m_GameEvent.buyUrlNext))
            m_BoxEventInfo.SetActionClickCallback(() => { BuyClickCB(); }, gameEvent.buyButtonLabel);

        var lstRewardTemp = new List<System.Object>();
        foreach (var data in gameEvent.m_LstRewardData)
        {
            System.Object obj = data;
            lstRewardTemp.Add(obj);
        }

        // The cell binder is set only once and reads m_EventId from the current m_GameEvent,
        // so later loads use the latest event.
        if (!m_InitPool)
        {
            m_PoolGroup.howToUseCellData((go, data) =>
            {
                CellGrowthFundEvent cell = go.GetComponent<CellGrowthFundEvent>();
                GrowthFundReward newData = (GrowthFundReward)data;
                cell.ShowData(m_GameEvent.m_EventId, newData);
            });
            m_InitPool = true;
        }
        // On a refresh the list is rebound without resetting its position, so the player's scroll
        // spot is kept.
        bool resetPosition = true;
        if (isFresh)
        {
            resetPosition = false;
        }
        m_PoolGroup.setAdapter(lstRewardTemp, resetPosition);
    }

    public void BuyClickCB() {
        Action<string> completeCallback = delegate (String s) {
            var ins = JSONNode.Parse (s);

            JSONClass result = ins as JSONClass;
            int status = result ["status"].AsInt;
            string desc = (string)result ["desc"];

            // The toast and the hiding of the button run for every reply, whatever its status.
            Toast.show(desc, 1.5f);
            m_BoxEventInfo.m_GoButtonAction.SetActive(false);

        };

        HttpEventLoader lstEventLoader = new HttpEventLoader (this, completeCallback);
        string url = GetUrlBuyGrowthFundEvent (m_GameEvent.buyUrlNext, m_GameEvent.m_EventId);
        lstEventLoader.SendRequest (url);
    }
    /// <summary>
    /// Adds URL_BASE in front and replaces every {userId}, {eventId} and {sessionId} placeholder.
    /// For example, user 42 and event 7 turn "{userId}/{eventId}" into "42/7".
    /// </summary>
    public string GetUrlBuyGrowthFundEvent(string urlEvent, int eventId)
    {
        string urlGetList = HttpEventLoader.URL_BASE + urlEvent;
        int userId = UserModel.getInstance().baseInfo.id;
        string sessionId = UserModel.getInstance().loginInfo.sessionId;
               
        urlGetList = urlGetList.Replace("{userId}", "" + userId);
        urlGetList = urlGetList.Replace("{eventId}", "" + eventId);
        urlGetList = urlGetList.Replace("{sessionId}", "" + sessionId);
        return urlGetList;
    }

    void Start()
    {
    }

    void Update()
    {

    }
}
