/*
 * Runs the ranking screen, which has a horizontal strip of tabs and a vertical list of top
 * players. Start asks the server for tab names. The TOP_LIST_TAB_NAME reply builds adapter and
 * selects the first tab. TabOnclick then either requests that tab's ranking or reads it from the
 * UserModel cache. Each TOP_LIST_INFOR reply rebuilds the cached groups for its tab and calls
 * fillData, which flattens every group's players into the scroll view. Swipes also change the tab,
 * through SwipeDetector values polled by a delayed coroutine.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using melrano;
using System;
using DG.Tweening;
using UnityEngine.UI;
public class RankScene : GameStateListener {
	[SerializeField]
	HorizontalPoolGroup m_PoolTab;
	/// <summary>
	/// Holds one entry per ranking group of the shown tab, and each entry has its own list of
	/// players.
	/// </summary>
	List<ListTopPlayerModel> listTop = new List<ListTopPlayerModel>();
    /// <summary>
    /// Set to -1 in Start so the first tab selected never matches it.
    /// </summary>
    int idTabNow;
	/// <summary>
	/// Stays null until the tab-name reply arrives, and TabOnclick and tabClick both index into it.
	/// </summary>
	List<object> adapter;
	public const int TOP_TROPHY=1;
	public const int TOP_LEVEL=2;
	public const int TOP_GOLD=3;
	public const int TOP_SILVER=4;

	public VerticalPoolGroup scrollView;
	int currentTab;
    int currTypeRank=0;
    public static int tabDragnow;
    public static int maxTab;
    public static int tabIndexListNow = 0;
    public static int tabIndexListDragNow = 0;
    /// <summary>
    /// Set when a row is clicked, and used as the opponent team name when the CHALLENGE_BATTLE
    /// reply arrives.
    /// </summary>
    public String nameTD = String.Empty;

    void Start()
    {
        idTabNow = -1;

        GGHttpRequest.getInstance().topTabName();
        initPool();

        // Each tab cell is highlighted only when its id equals idTabNow, which is why TabOnclick
        // calls setAdapter again after changing it.
        m_PoolTab.howToUseCellData(delegate(GameObject go, object data)
        {
            TopTab tab = (TopTab)data;
            TabScript tabScr = go.GetComponent<TabScript>();
            tabScr.setData(tab.tabId, tab.nameTab);
            tabScr.onClickCallback(TabOnclick);
            tabScr.turnOff();
            if (tabScr.tabId == idTabNow)
            {
                tabScr.turnOn();
            }
        });
    }
    void TabOnclick(object data)
    {
        int tabId = (int)data;

        // currentTab is also the key fillData reads, so it must be set before data is loaded.
        if (currentTab == tabId)
        {
            return;
        }
        currentTab = tabId;
        if (idTabNow == tabId)
        {
            return;
        }
        idTabNow = tabId;
        // Finds the tab's position in adapter, so tab ids [5,7,9] with a click on 7 give index 1.
        // If the id is not found, the previous index stays.
        for (int i = 0; i < adapter.Count; i++)
        {
            TopTab vtt = (TopTab)adapter[i];
            if (vtt.tabId == tabId)
            {
                tabIndexListDragNow = i;
            }
        }

        tabIndexListNow = tabIndexListDragNow;
        // SwipeDetector gets the tab count and the current index so swipes start from this tab,
        // and tabClick reads idTab back from it.
        SwipeDetector.maxTab = adapter.Count;
        SwipeDetector.idTab = tabIndexListDragNow;


        m_PoolTab.setAdapter(adapter);
        // An expired cache sends a request, and its TOP_LIST_INFOR reply calls fillData. Otherwise
        // the cached groups are shown at once.
        if (UserModel.getInstance().ExpiredTimeCache(tabId))
        {
            GGHttpRequest.getInstance().topInfo(tabId);
        }
        else
        {
            fillData();
        }
        m_PoolTab.scrollTo(tabIndexListDragNow);
    }
    void initPool()
    {
		scrollView.howToUseCellData(delegate(GameObject go, object data){
			ItemRankTop item = go.GetComponent<ItemRankTop>();
			TopPlayerModel mTop = (TopPlayerModel)data;
            // Each row gets the current tab as its typeRank.
            item.InitItem(mTop, currentTab);
            item.m_HeroClickCallback = (int playerId, string name) =>
            {
                PopupAccountBriefInfo.ShowYourSelf(playerId);
                nameTD = name;
            };
		});
    }

    void fillData()
    {
        // The cached groups are looked up by currentTab.
        listTop = UserModel.getInstance().rankUser.getListPoolRank(currentTab);
        EventFillter();
    }
    public void EventFillter()
    {
        List<object> data = new List<object>();
        for (int i = 0; i < listTop.Count; i++)
        {
            ListTopPlayerModel model = listTop[i];
            for (int j = 0; j < model.listUser.Count; j++)
            {
                data.Add(model.listUser[j]);
            }
        }
        scrollView.setAdapter(data, true);
    }
	void Update()
	{
        updateTime();
        StartCoroutine(tabClick());
        GameObject panelPopupUI = GameObject.Find("CanvasPopup");
        // GetComponentInChildren returns the object's own Transform first, so childCount counts
        // CanvasPopup's direct children. isCheckPopup is true only when nothing sits under it.
        Transform tr = panelPopupUI.GetComponentInChildren<Transform>();
        int childCount = tr.childCount;
        if (childCount == 0)
        {
            SwipeDetector.isCheckPopup = true;
        }
        else
        {
            SwipeDetector.isCheckPopup = false;
        }
	}
    IEnumerator tabClick()
    {
        // After half a second, the tab at SwipeDetector.idTab is selected if it differs from
        // idTabNow. The empty catch ignores a null adapter or an index out of range.
        yield return new WaitForSeconds(0.5f);
        try
        {
            tabIndexListDragNow = SwipeDetector.idTab;
            TopTab dataTabNow = (TopTab)adapter[tabIndexListDragNow];
            tabDragnow = dataTabNow.tabId;
            if (tabDragnow != idTabNow)
            {
                TabOnclick(tabDragnow);
            }
        }
        catch {
        }
    }
    void updateTime()
    {
    }
    public class TopTab
    {
        public int tabId;
        public string nameTab;
    }
    void updateFillter()
    {
    }
    public override void ProcessKEvent(int eventId, byte[] data)
    {
        base.ProcessKEvent(eventId, data);
        if (eventId == XConstant.TOP_PLAYER)
        {
            ListTopUser rpTopUser = GGHttpRequest.parse<ListTopUser>(data);
            // RefreshListTop is called on the key before the new groups are added under it.
            UserModel.getInstance().rankUser.RefreshListTop(RankModel.RANK_COMMON);
            for (int i = 0; i < rpTopUser.aTop.Count; i++)
            {
                ListUser item = rpTopUser.aTop[i];
                ListTopPlayerModel itemRank = new ListTopPlayerModel();
                itemRank.topName = rpTopUser.aTop[i].name;
                for (int j = 0; j < item.aUser.Count; j++)
                {
                    TopPlayerModel itemRankChild = new TopPlayerModel();
                    itemRankChild.updateData(item.aUser[j]);
                    // Rank is the position in the reply group plus one, so j=0 gives rank 1, which
                    // also drives ItemRankTop's background parity.
                    itemRankChild.rank = j + 1;
                    itemRank.listUser.Add(itemRankChild);
                }
                // This reply is cached under the fixed key RANK_COMMON with duration 30.
                UserModel.getInstance().rankUser.AddRankItem(RankModel.RANK_COMMON, itemRank);
                UserModel.getInstance().setDataCache(RankModel.RANK_COMMON, 30);
            }
            fillData();

        }
        else if (eventId == XConstant.TOP_LIST_TAB_NAME)
        {
            CommonVector rpListTab = GGHttpRequest.parse<CommonVector>(data);
            List<int> listTabId = new List<int>();
            for (int i = 0; i < rpListTab.aLong.Count; i++)
            {
                // Tab ids arrive as longs and are cast to int.
                listTabId.Add((int)rpListTab.aLong[i]);
            }
            List<string> listTabName = new List<string>();
            for (int i = 0; i < rpListTab.aString.Count; i++)
            {
                listTabName.Add(rpListTab.aString[i]);
            }
            adapter = new List<object>();
            // Ids and names are paired by index, so aString needs at least as many entries as
            // aLong.
            for (int i = 0; i < listTabId.Count; i++)
            {
                TopTab topTab = new TopTab();
                topTab.tabId = listTabId[i];
                topTab.nameTab = listTabName[i];
                adapter.Add(topTab);
            }

            if (adapter.Count > 0)
            {
                TopTab tabData = (TopTab)adapter[0];
                // Selecting the first tab is what starts loading ranking data.
                TabOnclick(tabData.tabId);
            }
            

        }
        else if (eventId == XConstant.TOP_LIST_INFOR)
        {

            int tabId = 0;
            PbListTopUser rpTopUser = GGHttpRequest.parse<PbListTopUser>(data);
            tabId = rpTopUser.tabId;
            // The cache for this tab is refreshed and set to duration 60, not 30 as for
            // TOP_PLAYER.
            currTypeRank = tabId;
            UserModel.getInstance().rankUser.RefreshListTop(currTypeRank);
            for (int i = 0; i < rpTopUser.aTop.Count; i++)
            {
                PbTopUsers item = rpTopUser.aTop[i];
                ListTopPlayerModel itemRank = new ListTopPlayerModel();
                itemRank.topName = rpTopUser.aTop[i].name;
                itemRank.timeCountdown = (TimeStruct)rpTopUser.aTop[i].countDown;
                itemRank.typeCountdown = rpTopUser.aTop[i].showType;
                // Each group's iconInfo goes to every player in it, and ItemRankTop uses it for
                // the type icon.
                String iconUrl = String.Empty;
                iconUrl = rpTopUser.aTop[i].iconInfo;
                for (int j = 0; j < item.aUser.Count; j++)
                {
                    TopPlayerModel itemRankChild = new TopPlayerModel();
                    itemRankChild.updateDataNew(item.aUser[j], iconUrl);
                    itemRankChild.rank = j + 1;
                    itemRank.listUser.Add(itemRankChild);
                }
                UserModel.getInstance().rankUser.AddRankItem(tabId, itemRank);
                UserModel.getInstance().setDataCache(tabId, 60);

            }
            fillData();
        }
        else if (eventId == XConstant.CHALLENGE_BATTLE)
        {
            PbBattleInfo battleData = GGHttpRequest.parse<PbBattleInfo>(data);
			// BattleModel is reset before the battle data is parsed. backScene makes the battle
			// return to HomeScene.
			BattleModel.resetData(true);
			BattleModel.getInstance().parseData(battleData);
            BattleModel.getInstance().backScene = "HomeScene";
            BattleModel.getInstance().nameTeam2 = nameTD;
            LoadScene("BattleScene");
        }
    }
}
