/*
 * Shows the league battle log in two tabs, both drawn from the cached
 * `UserModel.getInstance().listLogLDPvp`. The defence tab lists logType 1 and the attack tab lists
 * logType 0. Start wires the tab buttons, requests the log and draws tab 0 from whatever the cache
 * holds. The log response rebuilds the cache and redraws the open tab. Each draw shows
 * `BlockTarget`, which is hidden when the tab coroutine finishes or after three seconds. A
 * wanted-notice response shows its reward and redraws tab 0.
 */
using melrano;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PopupHistoryLiendau : GameStateListener
{
    /// <summary>
    /// Tab id 0 selects `lstForm[0]` and the defence log; tab id 1 selects `lstForm[1]` and the
    /// attack log.
    /// </summary>
    public const int TAB_DEF = 0;

    public const int TAB_ATK = 1;

    public static string back_Scene = string.Empty;

    [SerializeField]
    private Transform tabGroups;

    [SerializeField]
    private GameObject[] lstForm;

    public static int tabIndex;

    public int totalHero;

    public int totalItem;

    private Vector3 autoLocalScale;

    /// <summary>
    /// Starts at -1 so the first `tabClicks(0, false)` from Start is not skipped as a repeat click.
    /// </summary>
    private int currentTab = -1;

    public GameObject noInbox1;

    public GameObject noInbox2;

    public GameObject noInbox3;

    public GameObject notifyMail;

    /// <summary>
    /// Only the first defence draw waits 0.1 s; later draws wait zero seconds, which still defers
    /// them by a frame.
    /// </summary>
    public bool isFirst = true;

    public static int currentIdTruyNa;

    /// <summary>
    /// With refresh false, a click on the open tab is ignored; with refresh true the tab is always
    /// redrawn. Apart from that, both branches turn on the matching tab, show only the matching
    /// form, block input and load the tab's data. An id other than 0 or 1 hides every form and
    /// loads nothing.
    /// </summary>
    private void tabClicks(int tabId, bool refresh)
    {
        if (!refresh)
        {
            if (tabId == this.currentTab)
            {
                return;
            }
            this.currentTab = tabId;
            foreach (Transform transform in this.tabGroups)
            {
                TabScript component = transform.GetComponent<TabScript>();
                if (component.tabId == tabId)
                {
                    component.turnOn();
                }
                else
                {
                    component.turnOff();
                }
            }
            for (int i = 0; i < this.lstForm.Length; i++)
            {
                if (i != tabId)
                {
                    Util.hideGo(this.lstForm[i]);
                }
                else
                {
                    Util.showGo(this.lstForm[i]);
                }
            }
            // Input stays blocked until the tab coroutine hides the block; `AutoHideBlock` also
            // hides it after 3 s whatever happens.
            BlockTarget.show();
            base.StartCoroutine(this.AutoHideBlock());
            int num = this.currentTab;
            if (num != 0)
            {
                if (num == 1)
                {
                    this.initDataAtk();
                }
            }
            else
            {
                this.initDataDef();
            }
        }
        else
        {
            this.currentTab = tabId;
            foreach (Transform transform2 in this.tabGroups)
            {
                TabScript component2 = transform2.GetComponent<TabScript>();
                if (component2.tabId == tabId)
                {
                    component2.turnOn();
                }
                else
                {
                    component2.turnOff();
                }
            }
            for (int j = 0; j < this.lstForm.Length; j++)
            {
                if (j != tabId)
                {
                    Util.hideGo(this.lstForm[j]);
                }
                else
                {
                    Util.showGo(this.lstForm[j]);
                }
            }
            BlockTarget.show();
            base.StartCoroutine(this.AutoHideBlock());
            int num2 = this.currentTab;
            if (num2 != 0)
            {
                if (num2 == 1)
                {
                    this.initDataAtk();
                }
            }
            else
            {
                this.initDataDef();
            }
        }
    }

    private IEnumerator initDataDefIE()
    {
        if (this.isFirst)
        {
            yield return new WaitForSeconds(0.1f);
            this.isFirst = false;
        }
        else
        {
            yield return new WaitForSeconds(0f);
        }
        List<PvpLogModel> lstPvp = new List<PvpLogModel>();
        for (int i = 0; i < UserModel.getInstance().listLogLDPvp.Count; i++)
        {
            if (UserModel.getInstance().listLogLDPvp[i].logType == 1)
            {
                lstPvp.Add(UserModel.getInstance().listLogLDPvp[i]);
            }
        }
        // On an empty list the defence form still gets the empty list, so it redraws with no rows
        // while `noInbox1` is shown.
        if (lstPvp.Count == 0)
        {
            this.noInbox1.gameObject.SetActive(true);
            this.noInbox2.gameObject.SetActive(false);
            // The row callback only casts its argument to a string and does nothing with it.
            this.lstForm[0].GetComponent<FormLogScript>().showYourSelfLD(lstPvp, true, delegate (object data1)
            {
                string str = (string) data1;
                return;
            });
        }
        else
        {
            UnityEngine.Debug.Log("refresh");
            this.noInbox1.gameObject.SetActive(false);
            this.noInbox2.gameObject.SetActive(false);
            this.lstForm[0].GetComponent<FormLogScript>().showYourSelfLD(lstPvp, true, delegate (object data1)
            {
                string str = (string) data1;
                return;
            });
        }
        BlockTarget.hide();
        yield break;
    }

    private IEnumerator initDataAtkIE()
    {
        yield return new WaitForSeconds(0f);
        // Attack rows are logType 0; an empty list shows `noInbox2` instead of `noInbox1`.
        List<PvpLogModel> lstAtk = new List<PvpLogModel>();
        for (int i = 0; i < UserModel.getInstance().listLogLDPvp.Count; i++)
        {
            if (UserModel.getInstance().listLogLDPvp[i].logType == 0)
            {
                lstAtk.Add(UserModel.getInstance().listLogLDPvp[i]);
            }
        }
        if (lstAtk.Count == 0)
        {
            this.noInbox1.gameObject.SetActive(false);
            this.noInbox2.gameObject.SetActive(true);
            this.lstForm[1].GetComponent<FormLogScript>().showYourSelfLD(lstAtk, false, delegate (object data1)
            {
                string str = (string) data1;
                return;
            });
        }
        else
        {
            this.noInbox1.gameObject.SetActive(false);
            this.noInbox2.gameObject.SetActive(false);
            this.lstForm[1].GetComponent<FormLogScript>().showYourSelfLD(lstAtk, false, delegate (object data1)
            {
                string str = (string) data1;
                return;
            });
        }
        BlockTarget.hide();
        yield break;
    }

    private void initDataDef()
    {
        base.StartCoroutine(this.initDataDefIE());
    }

    private void initDataAtk()
    {
        base.StartCoroutine(this.initDataAtkIE());
    }

    private IEnumerator AutoHideBlock()
    {
        yield return new WaitForSeconds(3f);
        BlockTarget.hide();
        yield break;
    }

    private void Start()
    {
        foreach (Transform transform in this.tabGroups)
        {
            TabScript script = transform.GetComponent<TabScript>();
            script.onClickCallback(delegate (object data)
            {
                this.tabClicks(script.tabId, false);
            });
        }
        // The request goes out before tab 0 is drawn, so the first draw uses the existing cache,
        // and the response later redraws through `tabClicks(currentTab, true)`.
        GGHttpRequest.getInstance().getLogLienDau();
        this.tabClicks(0, false);
    }

    private void Update()
    {
    }

    public override void ProcessKEvent(int eventId, byte[] data)
    {
        base.ProcessKEvent(eventId, data);
        if (eventId == XConstant.LIENDAU_HISTORY_PLAYER)
        {
            // The cache is cleared and rebuilt from each response. The open tab is redrawn when the
            // response arrives.
            UserModel.getInstance().listLogLDPvp.Clear();
            // Field names map across, e.g. trophy becomes cup and hornor becomes sao; wanted
            // becomes true only when it equals 1.
            melrano.ListActivity activityHis = GGHttpRequest.parse<melrano.ListActivity>(data);

            for (int i = 0; i < activityHis.aLog.Count; i++)
            {

                PvpLogModel pvpLog = new PvpLogModel();
                ActivityLog _log = activityHis.aLog[i];

                pvpLog.id = _log.id;
                pvpLog.oppId = _log.oppId;
                pvpLog.name = _log.oppName;
                pvpLog.cup = _log.trophy;
                pvpLog.sao = _log.hornor;
                pvpLog.silver = _log.silver;

                pvpLog.clan = _log.clanName;
                pvpLog.logType = _log.type;
                pvpLog.replay = _log.replay;

                pvpLog.time = _log.time;
                pvpLog.event_type = _log.aevent;

                pvpLog.isWin = _log.isWin;

                pvpLog.herosId = _log.hero.ToArray();

                pvpLog.wanted = (_log.wanted == 1);
                pvpLog.wantedgold = _log.wantedgold;

                // Only a revenge value of 1 sets the flag; any other value leaves `isRevenger` at
                // the `PvpLogModel` default.
                if (_log.revenge == 1)
                {
                    pvpLog.isRevenger = true;
                }
                UserModel.getInstance().listLogLDPvp.Add(pvpLog);
            }
            // The loaded flag is set only after every entry has been added.
            UserModel.getInstance().getLogLDPvp = true;
            // Passing refresh true gets past the same-tab check, so the open tab redraws with the
            // new cache.
            this.tabClicks(this.currentTab, true);
        }
        else if (eventId == XConstant.WANTED_CREATE)
        {
            Toast.show("Đã phát Cáo thị Truy nã!", 1.5f);
            CommonVector commonV7 = GGHttpRequest.parse<CommonVector>(data);
            // The first long is the player's new gold and is removed; the remaining vector, with a
            // "Phần thưởng" label appended, is stored as `receiveItem` and shown.
            UserModel.User.baseInfo.gold = commonV7.aLong[0]; commonV7.aLong.RemoveAt(0);
            commonV7.aString.Add("Phần thưởng");
            UserModel.getInstance().receiveItem = commonV7;

            PopupGif.ShowYourself(UserModel.getInstance().receiveItem, false, null);
            // Looks in `listLogPvp` for the entry whose id equals `currentTruyNa` and clears its
            // wanted flag; only the first match is changed.
            for (int i = 0; i < UserModel.getInstance().listLogPvp.Count; i++)
            {
                if (UserModel.getInstance().currentTruyNa == UserModel.getInstance().listLogPvp[i].id)
                {
                    UserModel.getInstance().listLogPvp[i].wanted = false;
                    break;
                }
            }
            // Always switches to and redraws tab 0, whichever tab was open.
            this.tabClicks(0, true);
        }
    }

    public void onClickClose()
    {
        UnityEngine.Object.Destroy(base.gameObject);
    }
}
