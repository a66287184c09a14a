/*
 * Two battleground tabs driven by server replies. PanelBG_2 runs the arena: initData asks for a
 * fresh status when the cached one has expired, and otherwise switches straight to the list or
 * time panel. Its ProcessKEvent updates the shared arena model from status, list, reward, battle
 * and result replies, then redraws or loads the battle scene. PanelBG_3 runs the kingdom war tab
 * in the same way. It stores kingdom membership from kingdom replies and then either refreshes its
 * time panel or loads the war scene.
 */
using UnityEngine;
using melrano;
using static GGHttpRequest;
using weldarel;

public class PanelBG_2 : BasePanel
{
    public GameObject loiDaiTimePanel;
    public GameObject loiDaiListPanel;

    public override void initData(int idTab)
    {
        base.initData(idTab);
        if (UserModel.getInstance().miniLoiDai.expiredTimeCache())
        {
            GGHttpRequest.getInstance().loiDaiStatus();
        }
        else
        {
            FillData();
        }
    }

    /// <summary>
    /// Playing, reward and playing-last statuses go to the list panel; every other status goes to
    /// the time panel.
    /// </summary>
    private void FillData()
    {
        if (UserModel.getInstance().miniLoiDai.status == MiniLoiDai.STATUS_PLAYING || UserModel.getInstance().miniLoiDai.status == MiniLoiDai.STATUS_REWARD || UserModel.getInstance().miniLoiDai.status == MiniLoiDai.STATUS_PLAYING_LAST)
        {
            Util.showGo(loiDaiListPanel);
            Util.hideGo(loiDaiTimePanel);
            loiDaiListPanel.GetComponent<LoiDaiListPanel>().initData();
        }
        else
        {
            loiDaiTimePanel.GetComponent<LoiDaiTimePanel>().initData();
            Util.showGo(loiDaiTimePanel);
            Util.hideGo(loiDaiListPanel);
        }
    }

    /// <summary>
    /// Setting STATUS_NONE makes FillData fall through to the time panel.
    /// </summary>
    public void backClick()
    {
        UserModel.getInstance().miniLoiDai.status = MiniLoiDai.STATUS_NONE;
        FillData();
    }

    public override void ProcessKEvent(int eventId, byte[] data)
    {
        base.ProcessKEvent(eventId, data);

        if (eventId == XConstant.LOIDAI_STATUS)
        {
            // The status is cached for 60; the reward check reads the status this reply holds.
            UserModel.getInstance().setDataCache(XConstant.LOIDAI_STATUS, 60);
            CommonJsonParse.parseLoiDaiStatus(data);
            if (UserModel.getInstance().miniLoiDai.status == MiniLoiDai.STATUS_REWARD)
            {
                Toast.show("Lôi đài đã kết thúc hãy nhận thưởng");
            }
            FillData();
        }
        else if (eventId == XConstant.LOIDAI_REWARD)
        {
            // Status is reset only when the reward was claimed from the list panel, so a later
            // FillData shows the time panel. The bonus popup appears either way.
            if (loiDaiListPanel.activeSelf)
            {
                UserModel.getInstance().miniLoiDai.status = MiniLoiDai.STATUS_NONE;
            }
            ListBonusProto bonus = GGHttpRequest.parse<ListBonusProto>(data);
            PopupGif.ShowYourself(bonus, false);
        }
        else if (eventId == XConstant.LOIDAI_LIST || eventId == XConstant.LOIDAI_LIST_LAST)
        {
            // The reply type sets the status before parsing, so FillData then always picks the
            // list panel.
            if (eventId == XConstant.LOIDAI_LIST)
            {
                UserModel.getInstance().miniLoiDai.status = MiniLoiDai.STATUS_PLAYING;
            }
            if (eventId == XConstant.LOIDAI_LIST_LAST)
            {
                UserModel.getInstance().miniLoiDai.status = MiniLoiDai.STATUS_PLAYING_LAST;
            }
            CommonJsonParse.parseListLoiDai(data);
            FillData();
        }
        else if (eventId == XConstant.LOIDAI_BATTLE)
        {
            // BattleModel is reset before parsing so no earlier battle data remains. The return
            // scene and tab 3 are stored before BattleScene loads.
            melrano.PbBattleInfo battleInfo = GGHttpRequest.parse<melrano.PbBattleInfo>(data);
            BattleModel.resetData();
            BattleModel.getInstance().parseData(battleInfo);
            BattleModel.getInstance().backScene = "BattlegroundScene";
            BattlegroundScene.idTabBegin = 3;
            LoadScene("BattleScene", false);
        }
        else if (eventId == XConstant.LOIDAI_RESULT)
        {
            // The result is read by position: rank, point total, points gained, countdown, gold.
            // The reply must hold at least five values.
            CommonVector commonVector = GGHttpRequest.parse<CommonVector>(data);
            UserModel.getInstance().miniLoiDai.memberMe.rankGame = (int)commonVector.aLong[0];
            UserModel.getInstance().miniLoiDai.memberMe.point = (int)commonVector.aLong[1];
            UserModel.getInstance().miniLoiDai.addPoint = (int)commonVector.aLong[2];
            UserModel.getInstance().miniLoiDai.countDown = (int)commonVector.aLong[3];
            UserModel.getInstance().baseInfo.gold = commonVector.aLong[4];
            LoadScene("BattleScene", false);
        }
    }

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}


/// <summary>
/// The kingdom war tab uses the generic cache keyed by QUOCCHIEN_STATUS to decide between fetching
/// status and drawing the time panel at once.
/// </summary>
public class PanelBG_3 : BasePanel
{
    public GameObject quocChienTimePanel;

    public override void initData(int idTab)
    {
        base.initData(idTab);
        if (UserModel.getInstance().ExpiredTimeCache(XConstant.QUOCCHIEN_STATUS))
        {
            GGHttpRequest.getInstance().quocChienStatus();
        }
        else
        {
            initDataQuocChien();
        }
    }

    public void initDataQuocChien()
    {
        var status = UserModel.getInstance().miniQuocChien.status;
        Util.showGo(quocChienTimePanel);
        quocChienTimePanel.GetComponent<QuocChienTimePanel>().initData();

    }

    public override void ProcessKEvent(int eventId, byte[] data)
    {
        base.ProcessKEvent(eventId, data);

        if (eventId == XConstant.QUOCCHIEN_STATUS)
        {
            CommonJsonParse.parseQuocChienStatus(data);
            initDataQuocChien();
        }
        else if (eventId == XConstant.QUOCCHIEN_KINGDOM_STATUS || eventId == XConstant.QUOCCHIEN_KINGDOM_STATUS_LAST)
        {
            melrano.Kingdom kingdom = GGHttpRequest.parse<melrano.Kingdom>(data);
            UserModel.getInstance().miniQuocChien.kingdom = kingdom;

            // With the time panel hidden, only the kingdom at the stored 1-based kingdomIndex is
            // searched, so kingdomIndex 2 reads member[1]. With the panel visible, every kingdom
            // is searched, the player's 1-based index is stored, and the war scene loads on the
            // current tab.
            if (!quocChienTimePanel.activeSelf)
            {
                var kingdomIndex = UserModel.getInstance().miniQuocChien.kingdomIndex - 1;
                var kingdomMember = UserModel.getInstance().miniQuocChien.kingdom.member[kingdomIndex];
                foreach (var member in kingdomMember.aMember)
                {
                    // If the player's id appears more than once, the last match is kept.
                    if (member.userId == UserModel.getInstance().baseInfo.id)
                    {
                        UserModel.getInstance().miniQuocChien.memberMe = member;
                    }
                }
                initDataQuocChien();
            }
            else
            {
                for (int i = 0; i < UserModel.getInstance().miniQuocChien.kingdom.member.Count; i++)
                {
                    var kingdomMember = UserModel.getInstance().miniQuocChien.kingdom.member[i];
                    foreach (var member in kingdomMember.aMember)
                    {
                        if (member.userId == UserModel.getInstance().baseInfo.id)
                        {
                            UserModel.getInstance().miniQuocChien.kingdomIndex = i + 1;
                            UserModel.getInstance().miniQuocChien.memberMe = member;
                        }
                    }
                }
                BattlegroundScene.idTabBegin = idTab;
                LoadScene("QuocChienScene", false);
            }
        }
        else if (eventId == XConstant.QUOCCHIEN_JOIN)
        {
            // Joining records playing status, the 1-based kingdom index from the first vector
            // entry and newReg, and redraws nothing.
            CommonVector commonVector = GGHttpRequest.parse<CommonVector>(data);
            UserModel.getInstance().miniQuocChien.status = MiniQuocChien.STATUS_PLAYING;
            UserModel.getInstance().miniQuocChien.kingdomIndex = (int)commonVector.aLong[0];
            UserModel.getInstance().miniQuocChien.newReg = true;
        }
    }

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}
