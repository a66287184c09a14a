/*
 * Shows one scrollable list of quests and sends claim and skip requests for it. It has two modes:
 * InitInbox for regular quests, which can be skipped for gold, and InitToIdDay for one day of the
 * seven-day quests. Each mode installs its own cell-binding and cell-size callbacks on
 * scrollviewQuest and then requests data. ProcessKEvent parses the server replies into QuestModel
 * entries in lstQuest and hands that list to the scroll view. Claim and skip results come back as
 * further events that update gold and show rewards.
 */
using weldarel;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Quest_Daily2 : GameStateListener
{
    public VerticalPoolGroup scrollviewQuest;
    public GameObject emptyNotify;
    public ItemQuestController itemPreb;
    private int currItemSelected = 0;
    private long goldChangeQuest = 0;
    private int idQuestAll = 0;
    public Text progessNumber;
    public Image progessImg;
    public Transform panelReward;
    public GameObject btn_recieve;
    public GameObject noteQuest;

    public void ReceiveQuestAll()
    {
        GGHttpRequest.Http.ReceiveAwardQuest(idQuestAll);
    }

    public void ReceiveQuestAll7Days()
    {
        
    }
    
    /// <summary>
    /// This is the receiveClick for regular quest cells and sends only the quest id.
    /// </summary>
    private void ReceivedQuest(object data)
    {
        QuestModel quest = (QuestModel)data;
        GGHttpRequest.Http.ReceiveAwardQuest(quest.idItem);
    }

    /// <summary>
    /// This variant also sends tabId, which was stamped from currentDays when the quest was parsed.
    /// </summary>
    private void ReceivedQuest7Days(object data)
    {
        QuestModel quest = (QuestModel)data;
        GGHttpRequest.Http.ReceiveAwardQuest7Days(quest.idItem, quest.tabId);
    }

    /// <summary>
    /// itemId is the boxed int from the cell. The gold check runs only when the player confirms,
    /// against the local gold value, and no request is sent if gold is short. The popup shows the
    /// cost from the most recent QUEST_LIST reply.
    /// </summary>
    private void ChangeQuest(object itemId)
    {
        
        PopupConfirm.showYourSelf("Bạn muốn bỏ qua nhiệm vụ này với " + UIText.StringColor(goldChangeQuest + " vàng", "yellow") + " không?", "Đồng ý", "Hủy", (a) => {
            if (UserModel.User.baseInfo.gold >= goldChangeQuest)
            {
                GGHttpRequest.Http.ChangeQuest((int)itemId);
            }
            else
            {
                Toast.show("Không đủ Vàng để hủy nhiệm vụ!", 1.5f);
            }
        });
    }

    private void initQuestAll(int numberCurr, int numberMax, int status, List<long> lstReward)
    {
        // Status 1 shows the noteQuest marker. Any other value hides it.
        if (status == 1)
        {
            Util.showGo(noteQuest);
        }
        else
        {
            Util.hideGo(noteQuest);
        }

        progessNumber.text = numberCurr + "/" + numberMax;
        // Float division gives the bar fraction, for example 3 of 10 gives 0.3.
        progessImg.fillAmount = (float)numberCurr / (float)numberMax;
        if (lstReward.Count > 0)
        {
        }
    }
    /// <summary>
    /// This stays -1 until a day is chosen. Every parsed QuestModel copies it into tabId.
    /// </summary>
    public int currentDays = -1;
    /// <summary>
    /// Each call replaces both scroll-view callbacks with the seven-day versions. The list itself
    /// arrives later as a QUEST_STATUS_7DAYS reply.
    /// </summary>
    public void InitToIdDay(int idDay)
    {
        currentDays = idDay;
        scrollviewQuest.howToUseCellData((GameObject go, object data) => {
            ItemQuestController itemQuest = go.GetComponent<ItemQuestController>();
            QuestModel quest = (QuestModel)data;
            itemQuest.InitItem(quest, true);

            // Seven-day cells get no changeClick, so only regular quests can be skipped.
            itemQuest.receiveClick = ReceivedQuest7Days;
        });
        // clo the scrollview cell size
        scrollviewQuest.howToUseCellSize((int index) => {
            // A cell is measured by binding its data to the itemPreb template with the same flag
            // as the visible cell, so the measured height matches what is drawn.
            itemPreb.InitItem((QuestModel)scrollviewQuest.getCellData(index), true);
            return itemPreb.contentSize;
        });

        Debug.Log("ID: " + idDay);
        GGHttpRequest.getInstance().getStatusToDay(idDay);
    }

    /// <summary>
    /// The first call requests the list. Later calls reuse lstQuest, because updateQuest is cleared
    /// by either list reply.
    /// </summary>
    public void InitInbox()
    {
        scrollviewQuest.howToUseCellData((GameObject go, object data) => {
            ItemQuestController itemQuest = go.GetComponent<ItemQuestController>();
            QuestModel quest = (QuestModel)data;
            itemQuest.InitItem(quest, false);

            itemQuest.receiveClick = ReceivedQuest;
            itemQuest.changeClick = ChangeQuest;
        });
        // clo the scrollview cell size
        scrollviewQuest.howToUseCellSize((int index) => {
            itemPreb.InitItem((QuestModel)scrollviewQuest.getCellData(index), false);
            return itemPreb.contentSize;
        });

        if (updateQuest)
        {
            GGHttpRequest.getInstance().getQuestList();
        }
        else
        {
            if (lstQuest.Count > 0)
            {
                Util.hideGo(emptyNotify);
            }
            else
            {
                Util.showGo(emptyNotify);
            }

            scrollviewQuest.setAdapter(lstQuest, true);
            BlockTarget.hide();
        }
    }

    void UpdateDataMail()
    {
        scrollviewQuest.setAdapter(lstQuest, false);
        
    }

    /// <summary>
    /// This list is shared by both modes and cleared before every list reply is parsed.
    /// </summary>
    private List<object> lstQuest = new List<object>();
    private bool updateQuest = true;
    void Start()
    {
        
    }

    void Update()
    {
        
    }
    public override void ProcessKEvent(int eventId, byte[] data)
    {
        base.ProcessKEvent(eventId, data);
        if (eventId == XConstant.QUEST_LIST)
        {
            // Clearing first makes each reply replace the list instead of appending to it.
            lstQuest.Clear();
            var responses = GGHttpRequest.parse<melrano.ListCommonVector>(data); 
            var hasResponse = responses.aVector;
            Debug.Log("NUMBER COMMON: " + hasResponse.Count);
            // Reply layout: vector 0 holds the skip cost, vector 1 the all-quest summary, and
            // vectors 2 and up one quest each.
            goldChangeQuest = hasResponse[0].aLong[0];
            
            melrano.CommonVector commonQuestAll = hasResponse[1];
            idQuestAll = (int)commonQuestAll.aLong[0];
            // Each RemoveAt(0) brings the next field to index 0. For example, aLong
            // [7,1,3,10,101,5] gives id 7, status 1, progress 3, max 10 and rewards [101,5]. This
            // consumes the parsed response.
            commonQuestAll.aLong.RemoveAt(0);
            int statusQuestAll = (int)commonQuestAll.aLong[0];
            commonQuestAll.aLong.RemoveAt(0);
            int checkQuestAll = (int)commonQuestAll.aLong[0];
            commonQuestAll.aLong.RemoveAt(0);
            int maxQuestAll = (int)commonQuestAll.aLong[0];
            commonQuestAll.aLong.RemoveAt(0);
            List<long> lstRewardAll = new List<long>();
            // Every long left after the four header fields counts as a reward value.
            for (int i = 0; i < commonQuestAll.aLong.Count; i++)
            {
                lstRewardAll.Add((commonQuestAll.aLong[i]));
            }
            initQuestAll(checkQuestAll, maxQuestAll, statusQuestAll, lstRewardAll);

            for (int i = 2; i < hasResponse.Count; i++)
            {
                var common = hasResponse[i];
                var item = new QuestModel();
                item.tabId = currentDays;
                // Each quest vector holds id, received flag, current points and max points in that
                // order, then reward longs. The title is the first string.
                item.idItem = (int)common.aLong[0]; common.aLong.RemoveAt(0);
                item.received = (int)common.aLong[0]; common.aLong.RemoveAt(0);
                item.pointCurr = (int)common.aLong[0]; common.aLong.RemoveAt(0);
                item.pointMax = (int)common.aLong[0]; common.aLong.RemoveAt(0);
                item.title = common.aString[0];
                for (int j = 0; j < common.aLong.Count; j++)
                {
                    item.listReward.Add(common.aLong[j]);
                }
                lstQuest.Add(item);
            }
            if (lstQuest.Count > 0)
            {
                Util.hideGo(emptyNotify);
            }
            else
            {
                Util.showGo(emptyNotify);
            }

            scrollviewQuest.setAdapter(lstQuest, true);
            // From here on InitInbox uses the cached list instead of requesting again.
            updateQuest = false;
            BlockTarget.hide();
        }
        else if (eventId == XConstant.QUEST_STATUS_7DAYS)
        {
            // Quest7DayScene reacts to this same event id by selecting the day's tab.
            lstQuest.Clear();
            var responses = GGHttpRequest.parse<melrano.ListCommonVector>(data);
            var hasResponse = responses.aVector;
            // The day is taken from the reply and overwrites currentDays, so the quests are tagged
            // with the server's day and not the one requested.
            currentDays = (int)hasResponse[0].aLong[0];
            Debug.Log("DAY: " + currentDays);
            
            // Quests start at vector 1 here, because there is no skip-cost or summary vector.
            for (int i = 1; i < hasResponse.Count; i++)
            {
                var common = hasResponse[i];
                var item = new QuestModel();
                item.tabId = currentDays;
                item.idItem = (int)common.aLong[0]; common.aLong.RemoveAt(0);
                item.received = (int)common.aLong[0]; common.aLong.RemoveAt(0);
                item.pointCurr = (int)common.aLong[0]; common.aLong.RemoveAt(0);
                item.pointMax = (int)common.aLong[0]; common.aLong.RemoveAt(0);
                item.title = common.aString[0];
                for (int j = 0; j < common.aLong.Count; j++)
                {
                    item.listReward.Add(common.aLong[j]);
                }
                lstQuest.Add(item);
            }
            if (lstQuest.Count > 0)
            {
                Util.hideGo(emptyNotify);
            }
            else
            {
                Util.showGo(emptyNotify);
            }

            scrollviewQuest.setAdapter(lstQuest, true);
            updateQuest = false;
            BlockTarget.hide();
        }
        else if (eventId == XConstant.CHANGE_QUEST)
        {
            var responses = GGHttpRequest.parse<melrano.CommonVector>(data);
            // The reply carries the player's gold balance after the skip.
            UserModel.User.baseInfo.gold = responses.aLong[0];
        }
        else if (eventId == XConstant.RECEIVE_QUEST_AWARD_7DAYS)
        {
            var responses = GGHttpRequest.parse<melrano.CommonVector>(data);
            PopupGif.ShowYourself(RewardModel.parseListReward(responses.aLong), null);
        }
        else if (eventId == XConstant.RECEIVE_QUEST_AWARD)
        {
            var responses = GGHttpRequest.parse<melrano.CommonVector>(data);
            // Only the regular award clears newAchie. The seven-day award leaves it as it is.
            UserModel.User.newAchie = 0;
            PopupGif.ShowYourself(RewardModel.parseListReward(responses.aLong), null);
        }
    }
}
