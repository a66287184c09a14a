/*
 * Builds the events popup. On start it requests the event list over HTTP and parses each entry
 * into a GameEventInfo. It then folds sub-events into their group leader, lays out one tab button
 * per remaining entry and opens the first. Every tab selection, whether by click, swipe or
 * RefreshEvent, goes through TabClick, which either fetches that event's detail and instantiates
 * the panel prefab for its template id, or shows a group panel. Update drives a one-second
 * countdown of every event's remaining time and polls swipe state, and static helpers at the end
 * resolve event audio, Spine and sprite paths from Resources or asset bundles.
 */
using DG.Tweening;
using SimpleJSON;
using Spine.Unity;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class PopupGameEvents : MonoBehaviour
{
    public GameObject m_PrefabTabButton;
    public GameObject m_GoScrollTabContent;
    /// <summary>
    /// Parent of the displayed event panel; TabClick destroys its active children before creating a
    /// new panel, except during a refresh.
    /// </summary>
    public GameObject m_GoContent;

    //Prefab panel event
    public GameObject m_PrefabPanelAccumulated;
    /// <summary>
    /// These panel prefabs are chosen by template id in TabClick's detail callback: 2 accumulated,
    /// 1 top racing, 4 exchange, 3 boss, 6 seven-day login, 5 growth fund, 7 discount, 8
    /// battleground.
    /// </summary>
    public GameObject m_PrefabPanelTopRacing;
    public GameObject m_PrefabPanelExchangeItem;
    public GameObject m_PrefabPanelFightBoss;
    public GameObject m_PrefabPanel7DaysLogin;
    public GameObject m_PrefabGrowthFund;
    public GameObject m_PrefabDiscount;
    public GameObject m_PrefabBattlebackground;
    //Group
    public GameObject m_PrefabPanelGroup;

    //Cac tab
    [HideInInspector]
    public List<GameObject> m_LstTabButton = new List<GameObject>();
    /// <summary>
    /// -1 means no tab has been shown yet; TabClick ignores a repeat selection of this id unless
    /// isRefresh is set.
    /// </summary>
    private int m_CurrentEventId = -1;
    /// <summary>
    /// Incremented on each TabClick; a detail reply is applied only if the value it captured still
    /// equals this, so a slow reply for an earlier tab is dropped.
    /// </summary>
    private int m_DetailRequestSeq = 0;
    /// <summary>
    /// Event entries after groupEvents, in tab order; an index here is the tab index shared with
    /// SwipeDetector.
    /// </summary>
    private List<GameEventInfo> m_LstEventInfo = new List<GameEventInfo>();
    private ActionRepeatTimer m_TimerCheckTimeEvent;

    //Hieu ung 
    public static int tabDragnow = 0;
    /// <summary>
    /// These tab statics are shared by every instance of the popup; tabIndexListNow and
    /// tabIndexListDragNow hold the list index of the selected tab, and tabDragnow holds the event
    /// id read after a swipe.
    /// </summary>
    public static int maxTab = 0;
    public static int tabIndexListNow = 0;
    public static int tabIndexListDragNow = 0;
    /// <summary>
    /// The panel currently shown, kept so a refresh can reload it in place instead of creating a
    /// new one.
    /// </summary>
    private GameObject goPanelEvent;

    private void Start()
    {
        // Opening the popup resets the new-mission counter.
        UserModel.getInstance().newMission = 0;
        //--------- init timer de dem thoi gian event
        m_TimerCheckTimeEvent = new ActionRepeatTimer(1, () =>
        {
            // Runs each time the repeat timer fires, once per second of the frame time fed from
            // Update; counts stop at 0 and never go negative.
            for (int i = 0; i < m_LstEventInfo.Count; i++)
            {
                GameEventInfo info = m_LstEventInfo[i];
                if (info.m_TimeLeftInSec > 0)
                    info.m_TimeLeftInSec--;
            }
        });
        //-----------check
        System.Action<string> complete = (s) =>
        {
            // Expects a JSON object with an eventList array whose elements carry id, template,
            // image, name, timeRemain, urlNext and group.
            JSONClass jsonData = JSONNode.Parse(s) as JSONClass;
            JSONArray arrayEvents = jsonData["eventList"] as JSONArray;

            Debug.Log("-- num event:" + arrayEvents.Count);

            //Lay len danh sach tat ca event
            m_LstEventInfo.Clear();
            for (int i = 0; i < arrayEvents.Count; i++)
            {
                JSONClass jsonEvent = arrayEvents[i] as JSONClass;
                int eventId = jsonEvent["id"].AsInt;
                int templateId = jsonEvent["template"].AsInt;
                string icon = (string)jsonEvent["image"];
                // Debug switch: when set, every tab uses one fixed hero head icon instead of the
                // server image.
                if (TEST_EVENT_ICON_IMAGE)
                {
                    icon = "hero_head/head_2";
                }
                string name = (string)jsonEvent["name"];
                int timeLeftInSec = jsonEvent["timeRemain"].AsInt;
                string urlNext = (string)jsonEvent["urlNext"];
                string group = (string)jsonEvent["group"];

                m_LstEventInfo.Add(new GameEventInfo(eventId, templateId, name, timeLeftInSec, icon, urlNext, group));
            }
            // Grouping runs before InitTab so sub-events get no tab of their own; the field is
            // replaced, so later indexes refer to the grouped list.
            m_LstEventInfo = groupEvents();
            InitTab(m_LstEventInfo);
        };
        // The reply is handled asynchronously in complete; nothing is shown until it arrives.
        HttpEventLoader evLoader = new HttpEventLoader(this, complete);
        evLoader.SendRequest(HttpEventLoader.GetUrlListEvents());
    }

    /// <summary>
    /// A group value with no '/' marks a leader; its groupEvent holds itself plus every other event
    /// whose group has two or more '/'-separated parts with the same first part, and those members
    /// are flagged isGrouped and left out of the result. Example: ids 1 'A', 2 'A/1', 3 'A/2', 4 ''
    /// return [1, 4] with 1.groupEvent = [1, 2, 3]. A sub-event with no matching leader keeps its
    /// own tab. The copied list holds the same objects as m_LstEventInfo, so the flags are set on
    /// those entries too.
    /// </summary>
    public List<GameEventInfo> groupEvents()
    {
        List<GameEventInfo> fulllistEvent = new List<GameEventInfo>();
        fulllistEvent.AddRange(m_LstEventInfo);
        foreach (GameEventInfo ev in fulllistEvent)
        {
            if (!Util.IsStringEmpty(ev.m_Group))
            {
                string[] split = ev.m_Group.Split('/');
                Debug.Log(split.Length);
                if (split.Length == 1)
                {
                    string group = split[0];
                    ev.groupEvent = new List<GameEventInfo>();
                    ev.groupEvent.Add(ev);
                    foreach (GameEventInfo evi in fulllistEvent)
                    {
                        if (evi.m_EventId != ev.m_EventId)
                        {
                            if (!Util.IsStringEmpty(evi.m_Group))
                            {
                                string[] ssplit = evi.m_Group.Split('/');
                                if (ssplit.Length >= 2)
                                {
                                    if (group.Equals(ssplit[0]))
                                    {
                                        ev.groupEvent.Add(evi);
                                        evi.isGrouped = true;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        // After each removal the index is set to -1 so the loop's i++ restarts the scan at 0; only
        // entries with a non-empty group and isGrouped set are removed.
        for (int i = 0; i < fulllistEvent.Count; i++)
        {
            if (!Util.IsStringEmpty(fulllistEvent[i].m_Group) && fulllistEvent[i].isGrouped)
            {
                fulllistEvent.RemoveAt(i);
                i = -1;
            }
        }

        return fulllistEvent;
    }

    private void InitTab(List<GameEventInfo> lstEventInfo)
    {
        // A null or empty list shows a toast and closes the whole popup.
        if (lstEventInfo == null || lstEventInfo.Count == 0)
        {
            Toast.show("Hiện tại không có sự kiện nào!", 1.5f);
            Destroy(gameObject);
            return;
        }

        // Tabs are 140 wide with gaps of 10 and centred on x = 0; for 3 tabs the total is 3*140 +
        // 2*10 = 440 and the first centre is -220 + 70 = -150, giving -150, 0 and 150.
        float w = 140, gap = 10;

        int num = lstEventInfo.Count;
        float total_w = num * (w) + (num - 1) * gap;

        float start_x = -total_w / 2 + w / 2;
        foreach (var info in lstEventInfo)
        {
            GameObject goTabButton = Instantiate(m_PrefabTabButton, m_GoScrollTabContent.transform);
            goTabButton.SetActive(true);
            ButtonTabEvent tabButton = goTabButton.GetComponent<ButtonTabEvent>();
            tabButton.SetEventInfo(info);
            // Clicking a tab routes back to TabClick with that tab's event id.
            tabButton.m_TabClickCallback = TabClick;
            RectTransform rect = tabButton.GetComponent<RectTransform>();
            rect.anchoredPosition = new Vector2(start_x, 0);
            start_x += w + gap;

            m_LstTabButton.Add(goTabButton);
        }

        //Hien ta sau khi init
        TabClick(lstEventInfo[0].m_EventId);
    }

    /// <summary>
    /// Set by RefreshEvent and cleared once the panel has been reloaded; while it is set TabClick
    /// keeps the current content and reuses goPanelEvent.
    /// </summary>
    public bool isRefresh = false;
    /// <summary>
    /// Forces eventId to be loaded again even when it is already selected.
    /// </summary>
    public void RefreshEvent(int eventId)
    {
        isRefresh = true;
        TabClick(eventId);
    }
    /// <summary>
    /// Highlights the tab for eventId, records the selection and its list index for SwipeDetector,
    /// clears the content unless refreshing, then loads the panel. A non-grouped event fetches its
    /// detail from the URL built from m_UrlNext and the id, and the callback picks the prefab by
    /// template id. A group leader shows or refreshes a PanelGroupEvent and sends no request here.
    /// </summary>
    private void TabClick(int eventId)
    {
        if (m_CurrentEventId == eventId && !isRefresh)
            return;

        foreach (GameObject tabOb in m_LstTabButton)
        {
            ButtonTabEvent tab = tabOb.GetComponent<ButtonTabEvent>();
            tab.SetOn(tab.m_EventId == eventId);
        }

        m_CurrentEventId = eventId;
        // The closure captures this call's sequence number for the stale-reply check.
        int requestSeq = ++m_DetailRequestSeq;
        //Hieu ung
        for (int i = 0; i < m_LstEventInfo.Count; i++)
        {
            GameEventInfo infoo = m_LstEventInfo[i];
            if (infoo.m_EventId == eventId)
            {
                tabIndexListDragNow = i;
            }
        }
        // The index found above is the last match in the list, or the earlier value if the id is
        // absent; it becomes both the current and the drag index, and SwipeDetector receives the
        // tab count and this index.
        tabIndexListNow = tabIndexListDragNow;
        SwipeDetector.maxTab = m_LstEventInfo.Count;
        SwipeDetector.idTab = tabIndexListDragNow;

        if (!isRefresh)
        {
            // Only active children are destroyed; inactive children under the content stay.
            foreach (Transform child in m_GoContent.transform)
            {
                if (child.gameObject.activeSelf)
                    Destroy(child.gameObject);
            }
        }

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
            // An unsupported template shows a toast and stops before any request, with the tab
            // already highlighted and m_CurrentEventId already updated.
            if (!IsEventTemplateValid(eventInfo.m_TemplateId))
            {
                Toast.show("Sự kiện không được hỗ trợ ở phiên bản này!", 1.5f);
                return;
            }
            //Neu ko phai la 1 event group thi load load nhu thong thuong
            if (eventInfo.groupEvent == null && !eventInfo.isGrouped)
            {
                string urlEvent = HttpEventLoader.GetUrlEventDetail(eventInfo.m_UrlNext, eventInfo.m_EventId);
                int templateId = eventInfo.m_TemplateId;
                System.Action<string> completeEvDetail = (s) =>
                {
                    // A later TabClick has changed the sequence, so this reply belongs to a tab
                    // that is no longer selected.
                    if (requestSeq != m_DetailRequestSeq)
                        return;
                    //Parse 1 mau chung roi subclass tu do
                    GameEventData evData = HttpEventLoader.ParseEventData(templateId, s);
                    // A null parse result shows an error toast and leaves the content empty.
                    if (evData == null)
                    {
                        Toast.show("Lỗi tải sự kiện!", 1.5f);
                        return;
                    }
                    // The id and the remaining time come from the list entry, so the panel starts
                    // from the countdown the timer has been decrementing.
                    evData.m_EventId = eventInfo.m_EventId;
                    evData.m_TimeLeft = eventInfo.m_TimeLeftInSec;
                    // Each branch casts to the data class for its template, so the parsed object
                    // must match templateId. During a refresh the existing goPanelEvent is
                    // reloaded instead of instantiating a prefab. Exchange and boss panels also
                    // receive urlEvent; the others receive a refresh flag, which is always false
                    // for accumulated and top racing.
                    if (templateId == 2)
                    {
                        GameAccumulatedEvent acEvent = (GameAccumulatedEvent)evData;
                        if (!isRefresh)
                        {
                            goPanelEvent = Instantiate(m_PrefabPanelAccumulated, m_GoContent.transform);
                        }
                        goPanelEvent.SetActive(true);
                        goPanelEvent.GetComponent<PanelAccumulatedEvent>().LoadEventData(acEvent, false);
                    }
                    else if (templateId == 1)
                    {
                        GameTopRacingEvent tRacEvent = (GameTopRacingEvent)evData;
                        if (!isRefresh)
                        {
                            goPanelEvent = Instantiate(m_PrefabPanelTopRacing, m_GoContent.transform);
                        }
                        goPanelEvent.SetActive(true);
                        goPanelEvent.GetComponent<PanelTopRacingEvent>().LoadEventData(tRacEvent, false);
                    }
                    else if (templateId == 4)
                    {
                        GameExchangeItemEvent eii = (GameExchangeItemEvent)evData;
                        if (!isRefresh)
                        {
                            goPanelEvent = Instantiate(m_PrefabPanelExchangeItem, m_GoContent.transform);
                        }
                        goPanelEvent.SetActive(true);
                        goPanelEvent.GetComponent<PanelExchangeItemEvent>().LoadEventData(urlEvent, eii);
                    }
                    else if (templateId == 3)
                    {
                        GameFightBossEvent fbe = (GameFightBossEvent)evData;
                        if (!isRefresh)
                        {
                            goPanelEvent = Instantiate(m_PrefabPanelFightBoss, m_GoContent.transform);
                        }
                        goPanelEvent.SetActive(true);
                        goPanelEvent.GetComponent<PanelFightBossEvent>().LoadEventData(urlEvent, fbe);
                    }
                    else if (templateId == 6)
                    {
                        Game7DaysLoginEvent fbe = (Game7DaysLoginEvent)evData;
                        if (!isRefresh)
                        {
                            goPanelEvent = Instantiate(m_PrefabPanel7DaysLogin, m_GoContent.transform);
                        }
                        goPanelEvent.SetActive(true);
                        goPanelEvent.GetComponent<Panel7DaysLoginEvent>().LoadEventData(fbe, isRefresh);
                    }
                    else if (templateId == 5)
                    {
                        GameGrowthFundEvent fbe = (GameGrowthFundEvent)evData;
                        if (!isRefresh)
                        {
                            goPanelEvent = Instantiate(m_PrefabGrowthFund, m_GoContent.transform);
                        }
                        goPanelEvent.SetActive(true);
                        goPanelEvent.GetComponent<PanelGrowthFundEvent>().LoadEventData(fbe, isRefresh);
                    }
                    else if (templateId == 7)
                    {
                        GameDiscountItemEvent fbe = (GameDiscountItemEvent)evData;
                        if (!isRefresh)
                        {
                            goPanelEvent = Instantiate(m_PrefabDiscount, m_GoContent.transform);
                        }
                        goPanelEvent.SetActive(true);
                        goPanelEvent.GetComponent<PanelDiscountItemEvent>().LoadEventData(fbe, isRefresh);
                    }
                    else if (templateId == 8)
                    {
                        GameBattlegroundEvent fbe = (GameBattlegroundEvent)evData;
                        if (!isRefresh)
                        {
                            goPanelEvent = Instantiate(m_PrefabBattlebackground, m_GoContent.transform);
                        }
                        goPanelEvent.SetActive(true);
                        goPanelEvent.GetComponent<PanelBattlegroundEvent>().LoadEventData(fbe, isRefresh);
                    }
                    // Cleared only after a branch has run, so the flag stays set until the
                    // asynchronous reply arrives.
                    isRefresh = false;
                };
                HttpEventLoader loader = new HttpEventLoader(this, completeEvDetail);
                loader.SendRequest(urlEvent);
            }
            else//Load theo group
            {
                // For a group leader, a new PanelGroupEvent receives the leader's groupEvent and
                // this popup; during a refresh the existing group panel is asked to reload eventId
                // instead.
                if (!isRefresh)
                {
                    goPanelEvent = Instantiate(m_PrefabPanelGroup, m_GoContent.transform);
                    goPanelEvent.SetActive(true);
                    goPanelEvent.GetComponent<PanelGroupEvent>().InitGroup(eventInfo.groupEvent, this);
                }
                else
                {
                    goPanelEvent.GetComponent<PanelGroupEvent>().RefreshEvent(eventId);
                }
                isRefresh = false;
            }
        }
    }


    /// <summary>
    /// Accepts template ids 1 to 8, the same set that TabClick has panel branches for; any other id
    /// returns false.
    /// </summary>
    public static bool IsEventTemplateValid(int templateId)
    {
        List<int> lstTemplateValid = new List<int>();
        lstTemplateValid.Add(1);
        lstTemplateValid.Add(2);
        lstTemplateValid.Add(4);
        lstTemplateValid.Add(3);
        lstTemplateValid.Add(6);
        lstTemplateValid.Add(5);
        lstTemplateValid.Add(7);
        lstTemplateValid.Add(8);
        return lstTemplateValid.Contains(templateId);
    }

    //--------------- Thong tin ve event detail
    public static bool TEST_EVENT_ICON_IMAGE = false; //Test dung

    public void ButtonCloseClick()
    {
        Destroy(gameObject);
    }

    /// <summary>
    /// Advances the countdown by frame time, schedules a swipe check every frame while events
    /// exist, and updates SwipeDetector.isCheckPopup from the popup canvas.
    /// </summary>
    private void Update()
    {
        if (m_TimerCheckTimeEvent != null)
        {
            m_TimerCheckTimeEvent.UpdateTimer(Time.deltaTime);
        }
        if (m_LstEventInfo.Count > 0)
        {
            // A new coroutine starts every frame, so each frame's check runs on its own half a
            // second later.
            StartCoroutine(clickTabss());
        }
        GameObject canvasParent = GameObject.Find("CanvasPopup");
        // GetComponentInChildren searches the object itself first, so this is CanvasPopup's own
        // transform and childCount counts its direct children.
        Transform con = canvasParent.GetComponentInChildren<Transform>();
        int sizemain = con.childCount;
        // isCheckPopup is true only when CanvasPopup has exactly one direct child.
        if (sizemain == 1)
        {
            SwipeDetector.isCheckPopup = true;
        }
        else
        {
            SwipeDetector.isCheckPopup = false;
        }
    }

    /// <summary>
    /// After 0.5 s it reads the tab index held by SwipeDetector, maps that index to an event id
    /// through m_LstEventInfo and switches tabs if the id differs from the current one. An index
    /// outside the list throws inside the try and is swallowed, so the selection stays unchanged.
    /// </summary>
    IEnumerator clickTabss()
    {
        yield return new WaitForSeconds(0.5f);
        tabIndexListDragNow = SwipeDetector.idTab;
        try
        {
            GameEventInfo infoo = m_LstEventInfo[tabIndexListDragNow];
            tabDragnow = infoo.m_EventId;
            if (tabDragnow != m_CurrentEventId)
            {
                TabClick(tabDragnow);
            }
        }
        catch
        {

        }
    }
    //------------ Cac ham load tien ich

    /// <summary>
    /// Load audio cua event theo path
    /// </summary>
    public static AudioClip LoadEventAudioClip(string pathAudio)
    {
        // An empty path returns null. Paths starting with 'Sounds/' or 'Pack/' load from
        // Resources; any other path must be 'bundle/name'.
        if (Util.IsStringEmpty(pathAudio))
            return null;

        //Audio trong editor
        if (pathAudio.StartsWith("Sounds/") || pathAudio.StartsWith("Pack/"))
        {
            Debug.Log("------- Load audio editor: " + pathAudio);
            return Resources.Load<AudioClip>(pathAudio);
        }
        //Audio trong Pack cua AssetManager
        string[] split = pathAudio.Split('/');
        // For example 'event/bgm' loads asset bgm from bundle event; a path with more parts, or an
        // asset that is not an AudioClip, gives null.
        if (split.Length == 2)
        {
            string bundleName = split[0];
            string audioName = split[1];

            Debug.Log("------- Load Audio in Pack: " + pathAudio);
            Object obj = XAssetManager.Instance.getObject(bundleName, audioName);
            if (obj is AudioClip)
                return (AudioClip)obj;
        }

        return null;
    }
    /// <summary>
    /// Load Spine cua event theo path
    /// </summary>
    public static void LoadEventSkeleton(SkeletonGraphic ani, string pathSpine)
    {
        if (Util.IsStringEmpty(pathSpine))
            return;

        // Resource paths load two assets, path + '_SkeletonData' and path + '_Material'; for
        // example 'Images/boss' loads 'Images/boss_SkeletonData' and 'Images/boss_Material', and
        // Initialize(true) rebuilds the skeleton with them.
        if (pathSpine.StartsWith("Images/") || pathSpine.StartsWith("Pack/"))
        {
            string pathSpineData = pathSpine + "_SkeletonData";
            string pathSpineMaterial = pathSpine + "_Material";
            Debug.Log("------- Load Spine path: " + pathSpineData);
            Object data = Resources.Load<Object>(pathSpineData);
            ani.skeletonDataAsset = (SkeletonDataAsset)data;
            Object material = Resources.Load<Object>(pathSpineMaterial);
            ani.material = (Material)material;
            ani.Initialize(true);
        }
        else
        {
            // The bundle form 'bundle/name' loads name_SkeletonData and name_Material from that
            // bundle; any other shape leaves ani unchanged.
            string[] split = pathSpine.Split('/');
            if (split.Length == 2)
            {
                string bundleName = split[0];
                string spineName = split[1];
                string pathSpineData = spineName + "_SkeletonData";
                string pathSpineMaterial = spineName + "_Material";
                Debug.Log("------- Load Spine boss: " + pathSpineData);
                Object data = XAssetManager.Instance.getObject(bundleName, pathSpineData);
                Object material = XAssetManager.Instance.getObject(bundleName, pathSpineMaterial);
                ani.skeletonDataAsset = (SkeletonDataAsset)data;
                ani.material = (Material)material;
                ani.Initialize(true);

            }
        }

    }


    /// <summary>
    /// Load sprite cua event theo path
    /// </summary>
    public static Sprite LoadEventSprite(string pathImage)
    {
        Debug.Log(pathImage);
        if (Util.IsStringEmpty(pathImage))
            return null;

        Sprite holder = null;
        // 'Images/' paths load straight from Resources; any other path must be 'bundle/name',
        // otherwise null is returned.
        if (pathImage.StartsWith("Images/"))
            holder = Resources.Load<Sprite>(pathImage);
        else
        {
            string[] split = pathImage.Split('/');
            if (split.Length == 2)
            {
                string bundleName = split[0];
                string spriteName = split[1];

                holder = XAssetManager.Instance.getSprite(bundleName, spriteName);
                // When the bundle lookup finds nothing, it falls back to Resources under the
                // folder mapped from the bundle name; for example 'hero_head/head_2' tries
                // 'Pack/hero-head/head_2'. An unmapped bundle gives an empty folder, so the path
                // becomes '/' + name.
                if (holder == null)
                {
                    string resPath = GetResourcePathByAssetBundleName(bundleName);
                    string spritePath = resPath + "/" + spriteName;

                    Debug.Log("------- Load sprite at path: " + spritePath);
                    holder = Resources.Load<Sprite>(spritePath);
                }
            }
        }
        return holder;
    }

    /// <summary>
    /// Lay duong dan hinh anh tuong ung voi ten goi cua asset
    /// </summary>
    public static string GetResourcePathByAssetBundleName(string bundleName)
    {
        // Unknown bundle names, as well as skill_effect and symbol_effect, return an empty string.
        string path = string.Empty;
        switch (bundleName)
        {
            case "hero_card":
                path = "Pack/hero-card";
                break;
            case "skill_icon":
                path = "Pack/skill-icon";
                break;
            case "map":
                path = "Pack/3ResPack/Images";
                break;
            case "item_use":
                path = "Pack/item-use";
                break;
            case "devil_mode":
                path = "Pack/skill-devil-mode";
                break;
            case "stone":
                path = "Pack/stone";
                break;
            case "event":
                path = "Pack/event";
                break;
            case "kungfu":
                path = "Pack/kungfu";
                break;
            case "item":
                path = "Pack/items";
                break;
            case "hero_head":
                path = "Pack/hero-head";
                break;
            case "skill_prefab":
                path = "Pack/Skill/Prefabs";
                break;
            case "skill":
                path = "Pack/Skill/Spine/BaDao";
                break;
            case "skill_effect":
                path = string.Empty;
                break;
            case "horse_card":
                path = "Pack/horse-card";
                break;
            case "horse_head":
                path = "Pack/horse-head";
                break;
            case "horse_aura":
                path = "Pack/horse-aura";
                break;
            case "horse_food":
                path = "Pack/horse-food";
                break;
            case "horse_item":
                path = "Pack/horse-item";
                break;
            case "price_type":
                path = "Pack/icon-price";
                break;
            case "shop-tab":
                path = "Pack/shop-tab";
                break;
            case "symbol_effect":
                path = string.Empty;
                break;
            case "scroll_identity":
                path = "Pack/scroll_identity";
                break;
            case "monster":
                path = "Pack/monster/3";
                break;
            case "map_event":
                path = "Pack/3ResPack/Maps-Event/Map";
                break;
        }
        return path;
    }
}
