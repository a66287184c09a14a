/*
 * Drives the clan screen: it switches between the no-clan menu and the clan info panels, opens the
 * clan popups from button handlers and reacts to server events. Most popups are created once
 * through their static ShowYourself, and the returned GameObject is kept in a field. Later clicks
 * only reactivate that object and call its init method again. The spirit map and clan war buttons
 * only send requests. The spirit map popups, award display and scene change happen in
 * ProcessKEvent once parsed event data arrives. Clan membership is read from UserModel's userClan
 * every time, so the layout follows whatever that model holds.
 */
using UnityEngine;
using UnityEngine.UI;
using melrano;

public class ClanScene : GameStateListener
{
    public GameObject mainMenu;
    public GameObject infoPanel;
    public GameObject floatBar;
    public GameObject setting;

    /// <summary>
    /// Shared by the top and find buttons; the int given to ShowYourself or InitPopup (1 or 2) is
    /// the only difference between the two handlers.
    /// </summary>
    private GameObject popupTopCLan;
    private GameObject popupMemberClan;
    private GameObject popupHistory;
    private GameObject popupClanSkill;
    private GameObject popupClanShop;

    /// <summary>
    /// Cached spirit map popup. ClanSpiritMap.Close only hides its GameObject, so the SPIRIT_MAP
    /// branch can reactivate and refill it instead of instantiating another.
    /// </summary>
    private GameObject spiritMap;

    #region unity code
    void Start()
    {
        onUpdateClanState();
    }

    void Update()
    {
        // Runs every frame: while the user is in a clan (clanId above 0), the settings control is
        // visible only for clan admins. With no clan it is left as it was.
        if (UserModel.getInstance().userClan.clanId > 0)
        {
            if (!UserModel.getInstance().isClanAdmin)
            {
                setting.SetActive(false);
            }
            else
            {
                setting.SetActive(true);
            }
        }
    }
    #endregion

    /// <summary>
    /// Called at Start, from the create-clan callback and on CLAN_UPDATE_JOIN. A clanId above 0
    /// hides the main menu, shows the float bar and info panel, then refills the panel. Zero or
    /// less shows the menu and hides both.
    /// </summary>
    public void onUpdateClanState()
    {
        if (UserModel.getInstance().userClan.clanId > 0)
        {
            Util.hideGo(mainMenu);
            Util.showGo(floatBar);
            Util.showGo(infoPanel);
            infoPanel.GetComponent<ClanInfoPanel>().InitPanelInfo();
        }
        else
        {
            Util.showGo(mainMenu);
            Util.hideGo(floatBar);
            Util.hideGo(infoPanel);
        }
    }

    public void onTopButtonClick()
    {
        // The first click creates and caches the popup; later clicks reuse the cached object,
        // reactivate it and run InitPopup again.
        if (this.popupTopCLan == null)
        {
            this.popupTopCLan = PopupTopClan.ShowYourself(1);
        }
        else
        {
            Util.showGo(this.popupTopCLan);
            this.popupTopCLan.GetComponent<PopupTopClan>().InitPopup(1);
        }
    }
    public void onCreateButtonClick()
    {
        // The callback re-runs the layout switch so the clan panels can replace the menu once the
        // create popup calls back.
        PopupCreateClan.ShowYourself(delegate (object data)
        {
            onUpdateClanState();
        });
    }
    public void onFindButtonClick()
    {
        if (this.popupTopCLan == null)
        {
            this.popupTopCLan = PopupTopClan.ShowYourself(2);
        }
        else
        {
            Util.showGo(this.popupTopCLan);
            this.popupTopCLan.GetComponent<PopupTopClan>().InitPopup(2);
        }
    }

    public void MemberClanClick()
    {
        if (this.popupMemberClan == null)
        {
            this.popupMemberClan = PopupMemberClan.ShowYourself();
        }
        else
        {
            Util.showGo(this.popupMemberClan);
            this.popupMemberClan.GetComponent<PopupMemberClan>().initPopup();
        }
    }

    public void HistoryWarClanClick()
    {
        if (this.popupHistory == null)
        {
            this.popupHistory = PopupHistoryWarClan.ShowYourself();
        }
        else
        {
            Util.showGo(this.popupHistory);
            this.popupHistory.GetComponent<PopupHistoryWarClan>().InitPopup();
        }
    }

    public void ClanSkillClick()
    {
        // The skill popup needs clan level 2 or more; below that only a toast appears. Each
        // allowed click calls ShowYourself again rather than reusing popupClanSkill.
        if (UserModel.getInstance().userClan.clanLevel >= 2)
        {
            popupClanSkill = PopupSkillClan.ShowYourself();
        }
        else Toast.show("Liên minh phải đạt cấp độ 2", 1.5f);
    }

    public void SettingClick()
    {
        PopupSettingClan.ShowYourself();
    }

    public void ClanShopClick()
    {
        if (popupClanShop == null)
        {
            // The current clan level is passed on creation and on every reopen, so the cached shop
            // is refilled with the latest level.
            popupClanShop = PopupShopClan.ShowYourself(UserModel.getInstance().userClan.clanLevel);
        }
        else
        {
            Util.showGo(popupClanShop);
            popupClanShop.GetComponent<PopupShopClan>().InitPopup(UserModel.getInstance().userClan.clanLevel);
        }
    }

    public void onHontranClick()
    {
        // Without a clan, a toast is shown and no request is sent. Otherwise this method only
        // sends the request, and any popup is opened later from ProcessKEvent.
        if (UserModel.getInstance().userClan == null)
        {
            Toast.show("Bạn phải gia nhập liên minh", 1.5f);
            return;
        }
        GGHttpRequest.getInstance().getSpititMapInfo();
    }

    public void onDaichienClick()
    {
        if (UserModel.getInstance().userClan == null)
        {
            Toast.show("Bạn phải gia nhập liên minh", 1.5f);
            return;
        }
        GGHttpRequest.getInstance().getDaichienStatus();
    }

    public void ChallengeClick()
    {
        PopupChatConfirmControl.showYourself(false);
    }


    /// <summary>
    /// The base handler runs first for every event; then each listed event id triggers one action,
    /// and other ids are ignored here.
    /// </summary>
    override public void ProcessKEvent(int eventId, byte[] data)
    {
        base.ProcessKEvent(eventId, data);
        if (eventId == XConstant.SPIRIT_MAP_INFO)
        {
            CommonVector listmapinfo = GGHttpRequest.parse<CommonVector>(data);
            var miniClanSpirits = new System.Collections.Generic.List<object>();
            // Entries use fixed strides: two strings (map name, content) per entry, and seven
            // longs per entry after one leading long. As i steps by 2, index = (int)(i * 3.5)
            // gives 0, 7, 14, so the first entry reads aLong[1..7] and the second reads
            // aLong[8..14].
            for (int i = 0; i < listmapinfo.aString.Count; i += 2)
            {
                var miniClanSpirit = new ClanSpiritModel();
                miniClanSpirit.mapname = listmapinfo.aString[i];
                miniClanSpirit.content = listmapinfo.aString[i + 1];
                int index = (int)(i * 3.5);
                miniClanSpirit.id = (int)listmapinfo.aLong[index + 1];
                miniClanSpirit.num_soul = (int)listmapinfo.aLong[index + 2];
                miniClanSpirit.hero_id = (int)listmapinfo.aLong[index + 3];
                miniClanSpirit.mll = (int)listmapinfo.aLong[index + 4];
                miniClanSpirit.cup = (int)listmapinfo.aLong[index + 5];
                miniClanSpirit.star = (int)listmapinfo.aLong[index + 6];
                miniClanSpirit.key = (int)listmapinfo.aLong[index + 7];
                miniClanSpirits.Add(miniClanSpirit);
            }
            // aLong[0] lies outside every entry's stride and is handed to the info popup as its
            // soul total.
            ClanSpiritInfo.showYourself((int)listmapinfo.aLong[0], miniClanSpirits);
        }
        else if (eventId == XConstant.SPIRIT_MAP)
        {
            CommonVector pb = GGHttpRequest.parse<CommonVector>(data);
            if (spiritMap == null)
            {
                spiritMap = ClanSpiritMap.showYourself(pb);
            }
            else
            {
                Util.showGo(spiritMap);
                spiritMap.GetComponent<ClanSpiritMap>().InitPopup(pb);
            }
        }
        else if (eventId == XConstant.SPIRIT_AWARD)
        {
            CommonVector pb = GGHttpRequest.parse<CommonVector>(data);
            PopupGif.ShowYourself(pb, true, null);
        }
        else if (eventId == XConstant.DAICHIEN_STATUS)
        {
            CommonVector pb = GGHttpRequest.parse<CommonVector>(data);
            // The war status is parsed into UserModel's miniDaichien before ClanChienScene is
            // loaded.
            UserModel.getInstance().miniDaichien.parseData(pb);
            LoadScene("ClanChienScene");
        }
        else if (eventId == XConstant.CLAN_UPDATE_JOIN)
        {
            onUpdateClanState();
        }
    }
}
