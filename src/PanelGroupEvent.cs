/*
 * Hosts a tab strip of events above one content panel. InitGroup copies the event list, sets how
 * each tab cell is bound, and selects the first event. TabSubClick lights the matching tab, checks
 * that its template is supported and requests the event detail. The callback then builds the panel
 * prefab for that template and passes it the parsed data. RefreshEvent sets isRefresh so the same
 * id can load again into the existing panel instead of destroying and re-creating it; the flag is
 * cleared at the end of a callback that received parsed data.
 */
using System.Collections.Generic;
using UnityEngine;
using SimpleJSON;
using System;
using System.Linq;

public class PanelGroupEvent : MonoBehaviour {
    public HorizontalPoolGroup tabSub;
    public GameObject m_GoContent;
    /// <summary>
    /// The panel for the current event. It is reused as is when isRefresh is set.
    /// </summary>
    GameObject goPanelEvent;
    /// <summary>
    /// While true, TabSubClick skips its same-id early return, and the callback neither destroys
    /// nor instantiates panels.
    /// </summary>
    private bool isRefresh = false;
    private PopupGameEvents popupGameEvents;

    /// <summary>
    /// -1 matches no event, so the first TabSubClick from InitGroup never returns early.
    /// </summary>
    private int m_CurrentEventId = -1;
    private List<GameEventInfo> m_LstEventInfo = new List<GameEventInfo>();


    public void InitGroup(List<GameEventInfo> lstGroup, PopupGameEvents gameEvents)
    {
        // Only the first non-null PopupGameEvents is kept, and later calls reuse it.
        if (popupGameEvents == null)
        {
            popupGameEvents = gameEvents;
        }
        
        // With no events the group shows a toast and destroys itself.
        if (lstGroup == null || lstGroup.Count == 0)
        {
            Toast.show("Hiện tại không có sự kiện nào!", 1.5f);
            Destroy(gameObject);
            return;
        }

        // The entries are copied into this object's own list, so tab lookups do not depend on the
        // caller's list later.
        m_LstEventInfo.Clear();
        m_LstEventInfo.AddRange(lstGroup);

        //khoi tao poolSub
        tabSub.howToUseCellData((go, data) =>
        {
            ButtonTabEvent tabEvent = go.GetComponent<ButtonTabEvent>();
            GameEventInfo evtTab = (GameEventInfo) data;
            tabEvent.SetEventInfo(evtTab);
            tabEvent.m_TabClickCallback = TabSubClick;
            tabEvent.SetOn(tabEvent.m_EventId == m_CurrentEventId);
        });
        // The pool adapter takes a List of object, so the entries are boxed into one.
        tabSub.setAdapter(m_LstEventInfo.OfType<System.Object>().ToList());

        // Opens the first event in the list by default.
        TabSubClick(m_LstEventInfo[0].m_EventId);
    }

    // Dùng hàm này để load lại nội dung của event, gọi sau khi sukien sử dụng item thành công
    public void RefreshEvent(int eventId)
    {
        isRefresh = true;
        TabSubClick(eventId);
    }

    private void TabSubClick(int eventId)
    {
        // Clicking the tab that is already open does nothing unless a refresh was asked for.
        if (m_CurrentEventId == eventId && !isRefresh)
        {
            return;
        }

        Debug.Log("-------- event id click: " + eventId);

        // Turns on only the tab whose event id matches, and turns off all the others.
        foreach (Transform child in tabSub.transform)
        {
            ButtonTabEvent ct = child.GetComponent<ButtonTabEvent>();
            ct.SetOn(ct.m_EventId == eventId);
        }
        // The id is recorded before the request, so clicking the same tab again while it loads
        // returns early.
        m_CurrentEventId = eventId;

        GameEventInfo eventInfo = null;
        foreach (GameEventInfo info in m_LstEventInfo)
        {
            if (info.m_EventId == eventId)
            {
                eventInfo = info;
                break;
            }
        }

        if (eventInfo != null)
        {
            // For an unsupported template the highlight and current id have already changed, but
            // no request is sent.
            if (!PopupGameEvents.IsEventTemplateValid(eventInfo.m_TemplateId))
            {
                Toast.show("Sự kiện không được hỗ trợ ở phiên bản này!", 1.5f);
                return;
            }
            // eventUrl is also handed to the exchange and fight-boss panels, which use it for
            // their own reloads.
            string eventUrl = HttpEventLoader.GetUrlEventDetail(eventInfo.m_UrlNext, eventInfo.m_EventId);

            // Copied into a local so that the callback reads the value from the time of the click.
            int templateId = eventInfo.m_TemplateId;

            Action<string> completeCallback = delegate(string s)
            {
                GameEventData evtData = HttpEventLoader.ParseEventData(templateId, s);

                //destroy cac panel cu
                if (!isRefresh)
                {
                    foreach (Transform child in m_GoContent.transform)
                    {
                        if (child.gameObject.activeSelf)
                        {
                            Destroy(child.gameObject);
                        }
                    }
                }

                if (evtData == null)
                {
                    Toast.show("Lỗi tải sự kiện!", 1.5f);
                    return;
                }
                
                // The id and time left are taken from the list entry, not from the detail
                // response.
                evtData.m_EventId = eventInfo.m_EventId;
                evtData.m_TimeLeft = eventInfo.m_TimeLeftInSec;

                //khoi tao panel default cua event
                if (templateId == GameEventInfo.TEMPLATE_ACCUMULATED)
                {
                    GameAccumulatedEvent acEven = (GameAccumulatedEvent)evtData;
                    acEven.isSub = true;
                    if (!isRefresh)
                    {
                        goPanelEvent = Instantiate(popupGameEvents.m_PrefabPanelAccumulated, m_GoContent.transform) as GameObject;
                    }
                    
                    goPanelEvent.SetActive(true);

                    goPanelEvent.GetComponent<PanelAccumulatedEvent>().LoadEventData(acEven);
                }
                else if (templateId == GameEventInfo.TEMPLATE_TOP_RACING)
                {
                    GameTopRacingEvent evt = (GameTopRacingEvent)evtData;
                    evt.isSub = true;
                    if (!isRefresh)
                    {
                        goPanelEvent = Instantiate(popupGameEvents.m_PrefabPanelTopRacing, m_GoContent.transform) as GameObject;
                    }
                    
                    goPanelEvent.SetActive(true);

                    goPanelEvent.GetComponent<PanelTopRacingEvent>().LoadEventData(evt);
                }
                else if (templateId == GameEventInfo.TEMPLATE_EXCHANGE_ITEM)
                {
                    GameExchangeItemEvent evt = (GameExchangeItemEvent)evtData;
                    evt.isSub = true;
                    if (!isRefresh)
                    {
                        goPanelEvent = Instantiate(popupGameEvents.m_PrefabPanelExchangeItem, m_GoContent.transform) as GameObject;
                    }
                    
                    goPanelEvent.SetActive(true);

                    goPanelEvent.GetComponent<PanelExchangeItemEvent>().LoadEventData(eventUrl, evt);
                }
                else if (templateId == GameEventInfo.TEMPLATE_FIGHT_BOSS)
                {
                    GameFightBossEvent evt = (GameFightBossEvent)evtData;
                    if (!isRefresh)
                    {
                        goPanelEvent = Instantiate(popupGameEvents.m_PrefabPanelFightBoss, m_GoContent.transform) as GameObject;
                    }
                    
                    goPanelEvent.SetActive(true);

                    goPanelEvent.GetComponent<PanelFightBossEvent>().LoadEventData(eventUrl, evt);
                }
                else if (templateId == GameEventInfo.TEMPLATE_7DAYS_LOGIN)
                {
                    Game7DaysLoginEvent evt = (Game7DaysLoginEvent)evtData;
                    if (!isRefresh)
                    {
                        goPanelEvent = Instantiate(popupGameEvents.m_PrefabPanel7DaysLogin, m_GoContent.transform) as GameObject;
                    }
                    
                    goPanelEvent.SetActive(true);

                    // The 7-days, growth-fund, discount and battleground panels also receive
                    // isRefresh, so they can tell a reload from a first load.
                    goPanelEvent.GetComponent<Panel7DaysLoginEvent>().LoadEventData(evt, isRefresh);
                }
                else if (templateId == GameEventInfo.TEMPLATE_GROWTH_FUND)
                {
                    GameGrowthFundEvent evt = (GameGrowthFundEvent)evtData;
                    if (!isRefresh)
                    {
                        goPanelEvent = Instantiate(popupGameEvents.m_PrefabGrowthFund, m_GoContent.transform) as GameObject;
                    }

                    goPanelEvent.SetActive(true);

                    goPanelEvent.GetComponent<PanelGrowthFundEvent>().LoadEventData(evt, isRefresh);
                }
                else if (templateId == GameEventInfo.TEMPLATE_DISCOUNT_ITEM)
                {
                    GameDiscountItemEvent evt = (GameDiscountItemEvent)evtData;
                    if (!isRefresh)
                    {
                        goPanelEvent = Instantiate(popupGameEvents.m_PrefabDiscount, m_GoContent.transform) as GameObject;
                    }

                    goPanelEvent.SetActive(true);

                    goPanelEvent.GetComponent<PanelDiscountItemEvent>().LoadEventData(evt, isRefresh);
                }
                else if (templateId == GameEventInfo.TEMPLATE_BATTLEGROUND)
                {
                    GameBattlegroundEvent evt = (GameBattlegroundEvent)evtData;
                    if (!isRefresh)
                    {
                        goPanelEvent = Instantiate(popupGameEvents.m_PrefabBattlebackground, m_GoContent.transform) as GameObject;
                    }

                    goPanelEvent.SetActive(true);

                    goPanelEvent.GetComponent<PanelBattlegroundEvent>().LoadEventData(evt, isRefresh);
                }

                if (goPanelEvent != null)
                {
                    // The new or reused panel is put back at the content origin.
                    goPanelEvent.transform.localPosition = Vector3.zero; //reset lai vi tri
                }

                // Reached only after a parsed result, so the next click on the same tab is ignored
                // again.
                isRefresh = false;
            };

            HttpEventLoader lstEventLoader = new HttpEventLoader(this, completeCallback);
            lstEventLoader.SendRequest(eventUrl);
        }
    }

    void Start ()
    {
    }

    void Update ()
    {
    }
}
