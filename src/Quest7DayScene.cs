/*
 * Runs the tab strip of a seven-day quest screen. Start sets how each tab cell is drawn and asks
 * the server for the tab list. The QUEST_LIST_STATUS_7DAYS reply refills the shared tab7Days
 * table, rebuilds the adapter of tab ids and selects the server's current day. Selecting a tab
 * redraws the strip and tells the Quest_Daily2 on FormDaily2 to load that day's quests. A
 * QUEST_STATUS_7DAYS reply selects the day named by its first value.
 */
using weldarel;
using System.Linq;
using UnityEngine;

public class Quest7DayScene : GameStateListener
{
    [SerializeField] GameObject FormDaily2;
    [SerializeField] private HorizontalPoolGroup m_PoolTab;

    System.Collections.Generic.List<object> adapter;

    int idTabNow;
    int dayCurrent;

    void tabOnClick(object data)
    {
        int tabId = (int)data;
        // A click on the tab that is already selected is ignored, so the same day's quests are not
        // requested twice.
        if (idTabNow == tabId)
            return;

        idTabNow = tabId;
        // Rebinding runs the cell callback from Start again, so the highlight follows the new
        // idTabNow. That is why idTabNow is updated first.
        m_PoolTab.setAdapter(adapter, false);
        if (tabId == 5 || tabId == 6)
        {
            m_PoolTab.scrollToLast(0.03f);
        }
        
        doSomething();
    }

    void doSomething()
    {
        FormDaily2.GetComponent<Quest_Daily2>().InitToIdDay(idTabNow);
    }

    void Start()
    {
        // -1 matches no tab, so the first selection always passes the repeat-click check in
        // tabOnClick.
        idTabNow = -1;
        dayCurrent = 3;
        // The binder resets both markers on every rebind, then turns on the focus for the selected
        // tab and the current-day marker for dayCurrent.
        m_PoolTab.howToUseCellData((GameObject go, object data) => {
            int tabInfo = (int)data;

            var aTab = go.GetComponent<Tab7Days>();
            aTab.fillData(tabInfo);
            aTab.onClickCB = (object tmp) => {
                tabOnClick(tmp);
            };

            aTab.turnOff();
            aTab.turnOffCurrent();

            if (aTab.tabId == idTabNow)
            {
                aTab.turnOn();
            }
            if (aTab.tabId == dayCurrent)
            {
                aTab.turnOnCurrent();
            }
            
        });

        adapter = new System.Collections.Generic.List<object>();

        if (updateQuest)
        {
            GGHttpRequest.getInstance().getListTab7Days();
        }
    }
    private bool updateQuest = true;
    void Update()
    {
        
    }

    public override void ProcessKEvent(int eventId, byte[] data)
    {
        base.ProcessKEvent(eventId, data);
        if (eventId == XConstant.QUEST_LIST_STATUS_7DAYS)
        {
            var responses = GGHttpRequest.parse<melrano.CommonVector>(data);
            updateQuest = false;
            GGDataBase.DB.dataMiniGame.tab7Days.Clear();
            adapter = new System.Collections.Generic.List<object>();
            // The first long is the current day. It is removed so the remaining longs pair
            // index-for-index with aString: aLong [2,0,1,2] and aString [a,b,c] give dayCurrent 2
            // and tabs 0→a, 1→b, 2→c.
            dayCurrent = (int)responses.aLong[0];
            responses.aLong.RemoveAt(0);
            for (int i = 0; i < responses.aLong.Count; i++)
            {
                int key = (int)responses.aLong[i];
                string name = responses.aString[i];
                GGDataBase.DB.dataMiniGame.tab7Days.Add(key, name);
            }
            // The adapter is built from the table's keys, not straight from the reply.
            foreach (var item in GGDataBase.DB.dataMiniGame.tab7Days)
            {
                adapter.Add(item.Key);
            }

            // A day is selected only when at least one tab arrived, so an empty reply leaves the
            // quest form untouched.
            if (adapter.Count > 0)
            {
                tabOnClick(dayCurrent);
            }
        }
        else if (eventId == XConstant.QUEST_STATUS_7DAYS)
        {
            var responses = GGHttpRequest.parse<melrano.ListCommonVector>(data);
            var hasResponse = responses.aVector;
            Debug.Log("NUMBER COMMON: " + hasResponse.Count);
            var dayX = (int)hasResponse[0].aLong[0];
            Debug.Log("DAYXXXXX: " + dayX);
            tabOnClick(dayX);
        }
    }
}
