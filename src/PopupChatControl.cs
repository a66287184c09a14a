/*
 * Drives a tabbed chat popup with world, clan, linked-server and support channels, plus a tab that
 * opens an external group page. ShowYoursefl builds the prefab and calls InitPopup, which wires
 * the pooled list and the tabs and then selects the first tab. Chat history lives in the shared
 * MiniModel lists, so reopening the popup shows cached messages. A per-channel countdown in
 * MiniModel triggers polling from Update. Server replies arrive in ProcessKEvent, which appends to
 * those lists, advances each channel's last-reqTime cursor and redraws through setAdapter.
 */
using System;
using System.Collections.Generic;
using Facebook.Unity;
using melrano;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// Tab ids must match the tabId values set on the TabScript children of TabGroup. TIME_REFRESH is
/// the value each channel's countdown is reset to after a poll, a send or a tab switch.
/// </summary>
public class PopupChatControl : GameStateListener  {



    public const int TAB_WORLD = 0;
    public const int TAB_CLAN = 1;
    public const int TAB_LINK_SERVER = 2;
    public const int TAB_SUPPORT = 3;
    public const int TAB_FBGROUP = 4;
    public const long TIME_REFRESH = 30;

    public Transform TabGroup;
    public InputField input_chat;
    /// <summary>
    /// Displays the count of used item 9. Its parent object is shown only on the world and
    /// linked-server tabs, the two channels whose send path checks that count.
    /// </summary>
    public Text loaNumber;
    /// <summary>
    /// Virtualised list whose rows are ChatItem cells. Row binding and row sizing are supplied in
    /// initPool, so that must run before the first setAdapter call.
    /// </summary>
    public VerticalPoolGroup scrollView;
    /// <summary>
    /// Off-list template used only to measure rows: it is filled with a row's data and its
    /// contentSize read back.
    /// </summary>
    public ChatItem m_PreItemChat;
    /// <summary>
    /// Invoked with null after the server confirms the player's own world or linked-server message,
    /// not after clan or support sends.
    /// </summary>
    public OnPublicDataCallback chatSuccessCB;

    public GameObject tabGroupFB;
    public ChatModel chatClanCurrent;

    /// <summary>
    /// Starts at -1 so the first TabOnclick from InitPopup never hits the same-tab early return.
    /// </summary>
    int currTab = -1;

    /// <summary>
    /// Requests queued during setup and tab switches, sent together in one sendSomeRequest call and
    /// then cleared.
    /// </summary>
    List<melrano.Action> lstAct = new List<melrano.Action>();

    /// <summary>
    /// Chat row last clicked through any item callback. The CHALLENGE_BATTLE and CHALLENGE_REPLAY
    /// handlers read it to name the opposing team, so it must be set before those replies arrive.
    /// </summary>
    public ChatModel chatNow;
    int iSvIndex;
    /// <summary>
    /// Order matters: the pool gets its cell callbacks before anything is drawn, and the tabs get
    /// click handlers and visibility before the initial tab is selected. The optional item request
    /// goes into lstAct, so it is sent in the same batch as the tab's history request.
    /// </summary>
    public void InitPopup(int tab)
    {
        lstAct.Clear();
        if (!UserModel.getInstance().getAllItemUse)
        {
            lstAct.Add(GGHttpRequest.Http.genAction(XConstant.ITEM_TUIDO, null));
        }

        initPool();
        initTab();
        TabOnclick(tab);

        GetComponent<TweenPopup>().onShow(null, null);
    }
    /// <summary>
    /// Switches tabs, queues any history request the tab needs, flushes the batch, and draws from
    /// the cached list when no request is pending. When a request is pending, drawing waits for
    /// ProcessKEvent.
    /// </summary>
    void TabOnclick(int id)
    {
        if (currTab == id) return;
        currTab = id;

        bool isReqNow = false;
        // Every child of TabGroup must carry a TabScript; exactly the one whose tabId matches is
        // turned on.
        foreach (Transform tabtf in TabGroup)
        {
            TabScript ts = tabtf.GetComponent<TabScript>();
            if (ts.tabId == id)
            {
                ts.turnOn();
            }
            else
            {
                ts.turnOff();
            }
        }
        if (id == TAB_WORLD || id == TAB_LINK_SERVER)
        {
            Util.showGo(loaNumber.transform.parent.gameObject);
        }
        else
        {
            Util.hideGo(loaNumber.transform.parent.gameObject);
        }

        // Cleared before the switch below, so the notify checks in the linked-server and support
        // cases read 0.
        UserModel.User.newChatNotify = 0;

        switch (id)
        {
            case TAB_WORLD:
                // The world tab always re-requests history from the stored cursor and restarts its
                // countdown, whatever time is left on it.
                MiniModel.Instance.refreshChatWorld = TIME_REFRESH;
                CommonVector cv = new CommonVector();
                cv.aLong.Add(MiniModel.Instance.chatWorldLastReqTime);
                lstAct.Add(GGHttpRequest.Http.genAction(XConstant.ACTION_CHAT_HISTORY, cv));
                isReqNow = true;
                break;
            // Selecting the clan tab does not draw clan chat here. It requests clan info when the
            // player has a clan, then destroys this popup and returns, so anything already queued
            // in lstAct is not sent from this call.
            case TAB_CLAN:
                if (UserModel.getInstance().userClan.clanId > 0)
                {
                    GGHttpRequest.getInstance().getClanInfo((int)UserModel.getInstance().userClan.clanId);
                }
                Destroy(gameObject);
                return;
            case TAB_LINK_SERVER:
                // Requests only when the countdown has run out, so quickly switching back within
                // the refresh window reuses the cached list.
                if (MiniModel.Instance.refreshChatLinkServer <= 0 || UserModel.User.newChatNotify > 0)
                {
                    MiniModel.Instance.refreshChatLinkServer = TIME_REFRESH;
                    melrano.CommonVector cv1 = new global::melrano.CommonVector();
                    cv1.aLong.Add(MiniModel.Instance.chatLinkServerLastReqTime);
                    lstAct.Add(GGHttpRequest.Http.genAction(XConstant.HISTORY_CHAT_SERVER, cv1));
                    isReqNow = true;
                }
                break;
            case TAB_SUPPORT:

                if (MiniModel.Instance.refreshChatSupport <= 0 || UserModel.User.newChatNotify > 0)
                {
                    MiniModel.Instance.refreshChatSupport = TIME_REFRESH;
                    melrano.CommonVector cv2 = new global::melrano.CommonVector();
                    cv2.aLong.Add(MiniModel.Instance.chatSupportLastReqTime);
                    lstAct.Add(GGHttpRequest.Http.genAction(XConstant.HISTORY_CHAT_GM, cv2));
                    isReqNow = true;
                }
                break;
            case TAB_FBGROUP:
                // Opens the group page through Application.OpenURL. No request is queued, so the
                // code below calls setAdapter, which has no case for this tab and only scrolls.
                Application.OpenURL("https://www.facebook.com/groups/example-group/");
                break;
        }

        if (lstAct.Count > 0)
        {
            GGHttpRequest.Http.sendSomeRequest(lstAct);
            lstAct.Clear();
        }

        // Nothing was requested, so draw straight from the cached MiniModel list and jump to the
        // newest message.
        if (!isReqNow)
        {
            setAdapter(true);
        }
    }
    /// <summary>
    /// Filter mode for the world tab: -2 shows every message, 1 drops type 7 entries and 2 keeps
    /// only type 7 entries. currentFills holds the dropdown caption that mode was chosen from.
    /// </summary>
    int currentFill = -2;
    string currentFills = "Tất cả";
    public Dropdown fillter;
    /// <summary>
    /// Copies the current tab's MiniModel list into a List&lt;object&gt; for the pool, filtering
    /// only on the world tab. Any tab without a case leaves the list as it was. With toLast true it
    /// then scrolls to the end. For example, with messages of types 0, 7 and 0 and currentFill 2,
    /// only the type 7 message is shown.
    /// </summary>
    public void setAdapter(bool toLast)
    {
        switch (currTab)
        {
            case TAB_WORLD:
                List<object> falldata = new List<object>();

                for (int i = 0; i < MiniModel.Instance.lstChatWorld.Count; i++)
                {
                    switch (currentFill)
                    {
                        case -2:
                            falldata.Add(MiniModel.Instance.lstChatWorld[i]);
                            break;
                        case 1:
                            if (MiniModel.Instance.lstChatWorld[i].type != 7)
                            {
                                falldata.Add(MiniModel.Instance.lstChatWorld[i]);
                            }
                            break;
                        case 2:
                            if (MiniModel.Instance.lstChatWorld[i].type == 7)
                            {

                                falldata.Add(MiniModel.Instance.lstChatWorld[i]);
                            }
                            break;
                    }
                }
                scrollView.setAdapter(falldata, false);
                break;
            case TAB_CLAN:
                List<object> falldata1 = new List<object>();

                for (int i = 0; i < MiniModel.Instance.lstChatClan.Count; i++)
                {
                    falldata1.Add(MiniModel.Instance.lstChatClan[i]);
                }
                scrollView.setAdapter(falldata1, false);
                break;
            case TAB_LINK_SERVER:
                List<object> falldata2 = new List<object>();

                for (int i = 0; i < MiniModel.Instance.lstChatLinkServer.Count; i++)
                {
                    falldata2.Add(MiniModel.Instance.lstChatLinkServer[i]);
                }
                scrollView.setAdapter(falldata2, false);
                break;
            case TAB_SUPPORT:
                List<object> falldata3 = new List<object>();

                for (int i = 0; i < MiniModel.Instance.lstChatSupport.Count; i++)
                {
                    falldata3.Add(MiniModel.Instance.lstChatSupport[i]);
                }
                scrollView.setAdapter(falldata3, false);
                break;
        }

        if (toLast)
            scrollView.scrollToLast(0.03f);
    }

    /// <summary>
    /// Returns true when the flag is set; otherwise it lowercases sim_name and looks for any listed
    /// name as a substring. "Viettel Mobile" matches "viettel". sim_name must be non-null on that
    /// path, because ToLower is called on it.
    /// </summary>
    public bool isVnOperator(string sim_name)
    {

        if (ClientInfo.isTaiTrucTiep) return true;
        string[] operatorVN =
        {"viettel","vinaphone", "mobifone", "vietnamobile", "vinafone", "mobiphone"
                };

        foreach (string a in operatorVN)
        {
            if (sim_name.ToLower().Contains(a))
                return true;
        }
        return false;
    }
    /// <summary>
    /// Strictly greater than 5, so level 6 passes and level 5 does not, unless the flag
    /// short-circuits to true.
    /// </summary>
    public bool CheckLevel()
    {
        if (ClientInfo.isTaiTrucTiep) return true;

        if (UserModel.getInstance().baseInfo.level > 5)
            return true;

        return false;
    }
    /// <summary>
    /// Attaches click handlers to every tab and sets visibility. The tab with id 1 shows only when
    /// clanId is positive. The group tab is hidden unless both the level check and the operator
    /// check pass. Tabs hidden here can still be selected directly by the id passed to InitPopup.
    /// </summary>
    void initTab()
    {
        foreach (Transform tabtf in TabGroup)
        {

            TabScript ts = tabtf.GetComponent<TabScript>();

            // The callback's data is cast to int, so TabScript must pass its tab id as a boxed
            // int.
            ts.onClickCallback(delegate (object data)
            {
                TabOnclick((int)data);
            });

            if (ts.tabId == 1 && UserModel.getInstance().userClan.clanId <= 0)
            {
                Util.hideGo(tabtf.gameObject);
            }
            else if (ts.tabId == 1 && UserModel.getInstance().userClan.clanId > 0)
            {
                Util.showGo(tabtf.gameObject);
            }

            if (ts.tabId == TAB_FBGROUP)
            {
                if (!CheckLevel() || !isVnOperator(GGHttpRequest.GetNetworkOperatorName()))
                {
                    Util.hideGo(ts.gameObject);
                }
            }
        }
    }
    void initPool()
    {
        // Binds each pooled row to its ChatModel and installs its callbacks. Every callback first
        // stores the clicked model in chatNow.
        scrollView.howToUseCellData(delegate (GameObject go, object data)
        {
            ChatItem item = go.GetComponent<ChatItem>();
            item.initData((ChatModel)data);
            item.onClickCB = delegate (object _data) {
                ChatModel chatmodel = (ChatModel)_data;
                chatNow = chatmodel;
                int uid = chatmodel.userId;
                // Rows with a non-positive userId open nothing. For other players, type 7 rows
                // open the profile without a message id and other rows pass msgId along. The
                // player's own rows open their profile.
                if (chatmodel.userId > 0)
                {
                    if (chatmodel.userId != UserModel.User.baseInfo.id)
                    {
                        if (chatmodel.type == 7)
                        {
                            PopupAccountBriefInfo.ShowYourSelf(chatmodel.userId);
                        }
                        else
                        {
                            PopupAccountBriefInfo.ShowYourSelf(chatmodel.userId, (int)chatmodel.msgId);
                        }
                    }
                    else
                    {
                        PopupAccountBriefInfo.ShowYourSelf((int)chatmodel.userId);
                    }
                }
            };
            // Only records the clicked row in chatNow; the locals it reads are not used further.
            item.ConfirmClickCB = delegate (object _data) {
                ChatModel chatmodel = (ChatModel)_data;
                chatNow = chatmodel;
                int uid = chatmodel.userId;
                int pos = (int)chatmodel.msgId;

            };
            item.onViewClickCB = delegate (object _data) {
                ChatModel chatmodel = (ChatModel)_data;
                chatNow = chatmodel;
                // reqTime is divided by 1000 before the replay request, for example 123456789
                // becomes 123456; integer division drops the remainder.
                long time = chatmodel.reqTime / 1000;
                int uid = chatmodel.userId;
                GGHttpRequest.getInstance().pvpTDReplay(time, uid);
            };
        });

        // Row heights vary: each size query fills the shared template with that row's data and
        // returns its measured contentSize.
        scrollView.howToUseCellSize(delegate (int index)
        {
            m_PreItemChat.initData((ChatModel)scrollView.getCellData(index));
            return m_PreItemChat.contentSize;
        });
    }

    /// <summary>
    /// Count of used item 9, read fresh on every access; Update shows it each frame.
    /// </summary>
    int numberLoa
    {
        get
        {
            return UserModel.getInstance().getItemUse(9).count;
        }
    }

    public void onConfirmSupportClick(object data)
    {

    }

    public void CloseOnClick()
    {
        GetComponent<TweenPopup>().onHide(null, null);
    }
    public void ChallengeClick()
    {
        PopupChatConfirmControl.showYourself(true);
    }

    /// <summary>
    /// Sends the stripped text to the current tab's channel. The input is cleared only when the
    /// matching server reply comes back, so a failed send leaves the text in place. World chat
    /// needs at least 1 of item 9, linked-server chat needs at least 2, and clan and support sends
    /// have no item check.
    /// </summary>
    public void onSendClick()
    {
        if (string.IsNullOrEmpty(input_chat.text))
        {
            return;
        }

        string txt = UIText.StripHTMLTags(input_chat.text);

        if (currTab == TAB_WORLD)
        {
            if (UserModel.getInstance().getItemUse(9).count > 0)
            {
                GGHttpRequest.getInstance().sendChatWorld(MiniModel.Instance.chatWorldLastReqTime, txt);
            }
            else
            {
                Toast.show("Bạn không đủ loa", 1.5f);
            }
        }
        else if (currTab == TAB_CLAN)
        {
            GGHttpRequest.getInstance().sendClanChat(MiniModel.Instance.chatClanLastReqTime, 0, txt);
        }
        else if (currTab == TAB_SUPPORT)
        {
            // get reqtime
            GGHttpRequest.getInstance().sendChatSupport(MiniModel.Instance.chatSupportLastReqTime, txt);
        }
        else if (currTab == TAB_LINK_SERVER)
        {
            if (UserModel.getInstance().getItemUse(9).count > 1)
            {
                GGHttpRequest.getInstance().sendChatServer(MiniModel.Instance.chatLinkServerLastReqTime, txt);
            }
            else
            {
                Toast.show("Bạn không đủ loa!", 1.5f);
            }
        }

    }

    void Start()
    {

    }

    /// <summary>
    /// Runs every frame: advances the active tab's poll countdown and rewrites the item count
    /// label.
    /// </summary>
    void Update()
    {
        ProcessRefresh();

        loaNumber.text = "" + numberLoa;
    }

    /// <summary>
    /// Only the visible tab's countdown advances. Elapsed time measured from the countdown's
    /// TimeNow is subtracted. Once the value reaches 0 or below, it resets to TIME_REFRESH and the
    /// history request is sent from the channel's last reqTime. A countdown already at 0 or below
    /// is skipped, so it stays stopped until something sets it positive again.
    /// </summary>
    void ProcessRefresh()
    {
        if (currTab == TAB_WORLD)
        {
            if (MiniModel.Instance.refreshChatWorld > 0)
            {
                long timePass = Timer.calculatingTimePass(MiniModel.Instance.refreshChatWorld.TimeNow);
                if (timePass > 0)
                {
                    MiniModel.Instance.refreshChatWorld -= timePass;
                    if (MiniModel.Instance.refreshChatWorld <= 0)
                    {
                        MiniModel.Instance.refreshChatWorld = TIME_REFRESH;
                        GGHttpRequest.getInstance().getHistoryChatWorld(MiniModel.Instance.chatWorldLastReqTime);
                    }

                }
            }
        }
        else if (currTab == TAB_CLAN)
        {
            if (MiniModel.Instance.refreshChatClan > 0)
            {
                long timePass = Timer.calculatingTimePass(MiniModel.Instance.refreshChatClan.TimeNow);
                if (timePass > 0)
                {
                    MiniModel.Instance.refreshChatClan -= timePass;
                    if (MiniModel.Instance.refreshChatClan <= 0)
                    {
                        MiniModel.Instance.refreshChatClan = TIME_REFRESH;
                        GGHttpRequest.getInstance().getHistoryClanChat(MiniModel.Instance.chatClanLastReqTime);

                    }

                }
            }
        }
        else if (currTab == TAB_SUPPORT)
        {
            if (MiniModel.Instance.refreshChatSupport > 0)
            {
                long timePass = Timer.calculatingTimePass(MiniModel.Instance.refreshChatSupport.TimeNow);
                if (timePass > 0)
                {
                    MiniModel.Instance.refreshChatSupport -= timePass;
                    if (MiniModel.Instance.refreshChatSupport <= 0)
                    {
                        MiniModel.Instance.refreshChatSupport = TIME_REFRESH;
                        GGHttpRequest.getInstance().getHistoryChatSupport(MiniModel.Instance.chatSupportLastReqTime);

                    }

                }
            }
        }
        else if (currTab == TAB_LINK_SERVER)
        {
            if (MiniModel.Instance.refreshChatLinkServer > 0)
            {
                long timePass = Timer.calculatingTimePass(MiniModel.Instance.refreshChatLinkServer.TimeNow);
                if (timePass > 0)
                {
                    MiniModel.Instance.refreshChatLinkServer -= timePass;
                    if (MiniModel.Instance.refreshChatLinkServer <= 0)
                    {
                        MiniModel.Instance.refreshChatLinkServer = TIME_REFRESH;
                        GGHttpRequest.getInstance().getHistoryChatServer(MiniModel.Instance.chatLinkServerLastReqTime);

                    }

                }
            }
        }
    }

    /// <summary>
    /// Triggered by the dropdown. It rebuilds only when the caption differs from the last one, and
    /// keeps the scroll position. An unrecognised caption updates currentFills but leaves
    /// currentFill unchanged.
    /// </summary>
    public void fillterData()
    {
        string a = fillter.captionText.text;
        if (!a.Equals(currentFills))
        {
            currentFills = a;
            if (a.Equals("Tất cả"))
            {
                currentFill=-2;
            }
            else if (a.Equals("Chat thường"))
            {
                currentFill = 1;
            }
            else if (a.Equals("Thách đấu"))
            {
                currentFill = 2;
            }
            setAdapter(false);
        }
    }

    /// <summary>
    /// Base handling runs first. The chat branches each append parsed messages to their MiniModel
    /// list and then split into two cases. For the player's own send, the countdown is reset, the
    /// input cleared and the list scrolled to the end. For a history reply, the list is redrawn
    /// only if its tab is showing. The channel cursor then moves to the last received reqTime, so
    /// the next poll continues from there.
    /// </summary>
    public override void ProcessKEvent(int eventId, byte[] data)
    {
        base.ProcessKEvent(eventId, data);
        if (eventId == XConstant.ACTION_CHAT_HISTORY || eventId == XConstant.ACTION_CHAT)
        {
            melrano.ChatHistory ch = GGHttpRequest.parse<melrano.ChatHistory>(data);
            for (int i = 0; i < ch.aChat.Count; i++)
            {
                var chatModel = new ChatModel();
                chatModel.msgId = ch.aChat[i].msgId;
                chatModel.clanIcon = ch.aChat[i].clanIcon;
                chatModel.screenName = ch.aChat[i].screenName;
                chatModel.message = ch.aChat[i].message;
                chatModel.type = ch.aChat[i].type;
                chatModel.userId = ch.aChat[i].userId;
                Debug.Log("AAAA: " + chatModel.type);
                chatModel.reqTime = ch.aChat[i].reqTime;
                chatModel.avatarId = ch.aChat[i].avatar;
                // When info carries a long list, it must hold at least 3 longs and 2 strings: a
                // result, two avatar ids and two names. The replay handler later reads those
                // names.
                CommonVector info = ch.aChat[i].info;
                if (info != null)
                {
                    if (info.aLong != null)
                    {
                        chatModel.result = (int)info.aLong[0];
                        Debug.Log("bbbb: " + info.aLong.Count);
                        Debug.Log("cccc: " + info.aString.Count);
                        chatModel.lstAvaId.Add((int)info.aLong[1]);
                        chatModel.lstAvaId.Add((int)info.aLong[2]);
                        chatModel.lstName.Add(info.aString[0]);
                        chatModel.lstName.Add(info.aString[1]);
                    }
                    else
                    {
                        Debug.Log("type: " + chatModel.type);
                    }
                }
                else
                {
                    Debug.Log("type null: " + chatModel.type);
                }

                // Both history and send replies are appended without de-duplication, so
                // correctness depends on the server returning only entries newer than the cursor
                // sent.
                MiniModel.Instance.lstChatWorld.Add(chatModel);
            }


            if (eventId == XConstant.ACTION_CHAT)
            {
                MiniModel.Instance.refreshChatWorld = TIME_REFRESH;

                input_chat.text = "";

                // The server's number becomes the new item 9 count, which the label and the send
                // check then use.
                UserModel.getInstance().getItemUse(9).count = ch.number;

                if (chatSuccessCB != null)
                {
                    chatSuccessCB(null);
                }
                setAdapter(true);
            }
            else
            {
                if (currTab == TAB_WORLD)
                {
                    // The cursor is updated only after this redraw. On the first load (cursor 0)
                    // the view jumps to the newest message. Later polls keep the reader's
                    // position.
                    if (MiniModel.Instance.chatWorldLastReqTime > 0)
                    {
                        setAdapter(false);
                    }
                    else
                    {
                        setAdapter(true);
                    }
                }
            }

            if (ch.aChat.Count > 0)
                MiniModel.Instance.chatWorldLastReqTime = ch.aChat[ch.aChat.Count - 1].reqTime;
        }

        else if (eventId == XConstant.CLAN_CHAT || eventId == XConstant.CLAN_CHAT_LIST)
        {
            melrano.ChatHistory ch = GGHttpRequest.parse<melrano.ChatHistory>(data);
            for (int i = 0; i < ch.aChat.Count; i++)
            {
                var chatModel = new ChatModel();
                // index is the position within this reply only, not within the whole clan list.
                chatModel.index = i;
                chatModel.type = ch.aChat[i].type;
                Debug.Log("Type: " + chatModel.type);
                chatModel.msgId = ch.aChat[i].msgId;
                chatModel.clanIcon = ch.aChat[i].clanIcon;
                chatModel.screenName = ch.aChat[i].screenName;
                chatModel.message = ch.aChat[i].message;
                chatModel.userId = ch.aChat[i].userId;
                chatModel.reqTime = ch.aChat[i].reqTime;
                chatModel.avatarId = ch.aChat[i].avatar;
                CommonVector info = ch.aChat[i].info;
                if (info != null)
                {
                    if (info.aLong != null)
                    {
                        chatModel.result = (int)info.aLong[0];
                        Debug.Log("bbbb: " + info.aLong.Count);
                        Debug.Log("cccc: " + info.aString.Count);
                        chatModel.lstAvaId.Add((int)info.aLong[1]);
                        chatModel.lstAvaId.Add((int)info.aLong[2]);
                        chatModel.lstName.Add(info.aString[0]);
                        chatModel.lstName.Add(info.aString[1]);
                    }
                    else
                    {
                        Debug.Log("type: " + chatModel.type);
                    }
                }
                else
                {
                    Debug.Log("type null: " + chatModel.type);
                }
                MiniModel.Instance.lstChatClan.Add(chatModel);
            }
            if (eventId == XConstant.CLAN_CHAT)
            {

                input_chat.text = "";
                MiniModel.Instance.refreshChatClan = TIME_REFRESH;
                setAdapter(true);
            }
            else
            {

                if (currTab == TAB_CLAN)
                {
                    if (MiniModel.Instance.chatClanLastReqTime > 0)
                    {
                        setAdapter(false);
                    }
                    else
                    {
                        setAdapter(true);
                    }
                }
            }

            if (ch.aChat.Count > 0)
                MiniModel.Instance.chatClanLastReqTime = ch.aChat[ch.aChat.Count - 1].reqTime;
        }
        else if (eventId == XConstant.CHAT_GM || eventId == XConstant.HISTORY_CHAT_GM)
        {
            // Support and linked-server entries copy fewer fields: msgId and info are not read, so
            // those models keep their defaults.
            melrano.ChatHistory ch = GGHttpRequest.parse<melrano.ChatHistory>(data);
            for (int i = 0; i < ch.aChat.Count; i++)
            {
                var chatModel = new ChatModel();
                chatModel.clanIcon = ch.aChat[i].clanIcon;
                chatModel.screenName = ch.aChat[i].screenName;
                chatModel.message = ch.aChat[i].message;
                chatModel.type = ch.aChat[i].type;
                chatModel.userId = ch.aChat[i].userId;
                chatModel.reqTime = ch.aChat[i].reqTime;
                chatModel.avatarId = ch.aChat[i].avatar;
                MiniModel.Instance.lstChatSupport.Add(chatModel);
            }

            if (eventId == XConstant.CHAT_GM)
            {
                input_chat.text = "";
                MiniModel.Instance.refreshChatSupport = TIME_REFRESH;
                setAdapter(true);
            }
            else
            {
                if (currTab == TAB_SUPPORT)
                {
                    if (MiniModel.Instance.chatSupportLastReqTime > 0)
                    {
                        setAdapter(false);
                    }
                    else
                    {
                        setAdapter(true);
                    }
                }
            }

            if (ch.aChat.Count > 0)
                MiniModel.Instance.chatSupportLastReqTime = ch.aChat[ch.aChat.Count - 1].reqTime;
        }
        else if (eventId == XConstant.CHAT_SERVER || eventId == XConstant.HISTORY_CHAT_SERVER)
        {
            melrano.ChatHistory ch = GGHttpRequest.parse<melrano.ChatHistory>(data);
            for (int i = 0; i < ch.aChat.Count; i++)
            {
                var chatModel = new ChatModel();
                chatModel.clanIcon = ch.aChat[i].clanIcon;
                chatModel.screenName = ch.aChat[i].screenName;
                chatModel.message = ch.aChat[i].message;
                chatModel.type = ch.aChat[i].type;
                chatModel.userId = ch.aChat[i].userId;
                chatModel.reqTime = ch.aChat[i].reqTime;
                chatModel.avatarId = ch.aChat[i].avatar;
                MiniModel.Instance.lstChatLinkServer.Add(chatModel);
            }

            if (eventId == XConstant.CHAT_SERVER)
            {
                input_chat.text = "";
                MiniModel.Instance.refreshChatLinkServer = TIME_REFRESH;
                input_chat.text = "";
                // Like world sends, a confirmed linked-server send overwrites the item 9 count
                // with the server's number before calling chatSuccessCB.
                UserModel.getInstance().getItemUse(9).count = ch.number;
                if (chatSuccessCB != null)
                {
                    chatSuccessCB(null);
                }
                setAdapter(true);
            }
            else
            {
                if (currTab == TAB_LINK_SERVER)
                {
                    if (MiniModel.Instance.chatLinkServerLastReqTime > 0)
                    {
                        setAdapter(false);
                    }
                    else
                    {
                        setAdapter(true);
                    }
                }
            }

            if (ch.aChat.Count > 0)
                MiniModel.Instance.chatLinkServerLastReqTime = ch.aChat[ch.aChat.Count - 1].reqTime;
        }
        else if (eventId == XConstant.CHALLENGE_BATTLE)
        {
            // The opponent's team name comes from chatNow, the row clicked before the challenge
            // was issued.
            melrano.PbBattleInfo pbBattle = GGHttpRequest.parse<melrano.PbBattleInfo>(data);
            BattleModel.resetData(true);

            
            BattleModel.getInstance().parseData(pbBattle);
            BattleModel.getInstance().backScene = "HomeScene";
            BattleModel.getInstance().nameTeam2 = chatNow.screenName;
            LoadScene("BattleScene", false);

        }
        else if (eventId == XConstant.CHALLENGE_REPLAY)
        {
            base.OnDestroy();
            melrano.PbBattleInfo pbBattle = GGHttpRequest.parse<melrano.PbBattleInfo>(data);
            BattleModel.resetData(true);

            BattleModel.getInstance().parseDataReplay(pbBattle);
            BattleModel.getInstance().backScene = "HomeScene";


            // The opponent is whichever stored name differs from the clicked row's sender. For
            // example, with names ["A","B"] and screenName "A", nameTeam2 becomes "B". The list
            // must hold at least two names when it is non-null.
            if (chatNow.lstName != null)
            {
                string name1 = chatNow.lstName[0];
                string name2 = chatNow.lstName[1];
                if (name1.Equals(chatNow.screenName))
                {
                    BattleModel.getInstance().nameTeam2 = name2;

                }
                else
                {
                    BattleModel.getInstance().nameTeam2 = name1;
                }
            }
            else
            {
                BattleModel.getInstance().nameTeam2 = chatNow.screenName;
            }

            BattleModel.getInstance().isLogRelay = true;

            LoadScene("BattleScene", false);

        }

    }



    /// <summary>
    /// The popup is parented under the popup canvas and initialised before the callback is
    /// attached. This is fine because chatSuccessCB is read only when later server replies arrive.
    /// If InitPopup destroyed the object for the clan tab, Unity defers that until the end of the
    /// frame, so GetComponent still succeeds here.
    /// </summary>
    public static void ShowYoursefl(int idTab, OnPublicDataCallback chatCB = null)
    {
        GameObject go = Util.createPrefabWithParent("Prefabs/ChatScene/PopupChat", Util.CanvasPopupPanel);
        go.GetComponent<PopupChatControl>().InitPopup(idTab);
        if (chatCB != null)
        {
            go.GetComponent<PopupChatControl>().chatSuccessCB = chatCB;
        }
    }
}
