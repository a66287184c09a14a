/*
 * Popup for one clan spirit map: counters, a row of mission items and a cooldown label. InitPopup
 * reads a CommonVector and loads the cooldown into UserModel's miniHontran, which initTime and
 * Update then count down as time passes. Tapping a mission stores its id and requests its status.
 * The SPIRIT_MISSION_STATUS event then finds the mission item with that id and opens
 * ClanSpiritMapDetail with the item's name. Close only hides the object, so the caller can
 * reactivate and refill it.
 */
using pb = global::melrano;
using melrano;
using UnityEngine;
using UnityEngine.UI;

public class ClanSpiritMap : GameStateListener
{
    public Text spiritQty;
    public Text name;
    public Text label_mll;
    public Text label_key;
    public Text label_star;
    public Text label_cup;
    public Text labelTime;
    public Transform panelMission;
    private int idSelected;
    public void InitPopup(pb.CommonVector Comm)
    {
        // Expected layout: aLong[0] is the cooldown, [1] the spirit count, [2] a mission bitmask,
        // and [3..6] the values for the mll, cup, star and key labels; aString[0] is the map name.
        // With null data only the show tween runs.
        if (Comm != null)
        {
            var timeCooldown = Comm.aLong[0];
            spiritQty.text = "" + Comm.aLong[1];
            int mask_status = (int)Comm.aLong[2];
            label_mll.text = "" + Comm.aLong[3];
            label_cup.text = "" + Comm.aLong[4];
            label_star.text = "" + Comm.aLong[5];
            label_key.text = "" + Comm.aLong[6];
            string _name = Comm.aString[0];
            name.text = _name;
            for (int i = 0; i < this.panelMission.childCount; i++)
            {
                var itemMisison = this.panelMission.GetChild(i).GetComponent<MissionSpiritItem>();
                int id = i + 1;
                // Bit i of the mask marks child i as fulfilled; for example, mask 5 (binary 101)
                // fulfils missions 1 and 3. Missions get ids 1 through childCount and names made
                // of the map name, a space and the id.
                bool _isFullFill = ((mask_status >> i) & 1) > 0;
                itemMisison.Init(id, _name + " " + id, _isFullFill);
                itemMisison.missionCB = delegate (object data)
                {
                    MissionClick(data);
                };

            }
            // The cooldown holder is created on first use, before the cooldown is loaded into it.
            if (UserModel.getInstance().miniHontran == null)
            {
                UserModel.getInstance().miniHontran = new MiniHontran();
            }
            UserModel.getInstance().miniHontran.initData((long)timeCooldown);
            initTime();
        }
        GetComponent<TweenPopup>().onShow();
    }
    public void initTime()
    {
        // Subtracts the value Timer.calculatingTimePass gives for countDown.TimeNow, when it is
        // positive, and redraws the label as hh/mm/ss. Reaching 0 or less clamps the count to 0
        // and clears the label. Update repeats this every frame while the count is above 0.
        long time_d = Timer.calculatingTimePass(UserModel.getInstance().miniHontran.countDown.TimeNow);

        if (time_d > 0)
        {
            UserModel.getInstance().miniHontran.countDown -= time_d;

            labelTime.text = Timer.calculatingTimeDisplay(
               (int)UserModel.getInstance().miniHontran.countDown.Time, "hh/mm/ss", "", "", "");
            if (UserModel.getInstance().miniHontran.countDown <= 0)
            {
                labelTime.text = "";
                UserModel.getInstance().miniHontran.countDown = 0;
            }
        }
    }

    public void help()
    {
        PopupHelp.showYourself("HỒN TRẬN",
            "-Các thành viên liên minh hợp sức đánh thắng tất cả các hồn trận để nhận phần thưởng.\n\n-Mỗi thành viên chỉ có một lượt đánh, thời gian đánh là 1 ngày.\n\n-Nếu hết lượt đánh hoặc hết thời gian đánh mà không phá được tất cả các trận thì phần thưởng sẽ tính theo % số trận phá được.");
    }

    public void Close()
    {
        // Hiding rather than destroying after the tween lets ClanScene reuse its cached instance.
        GetComponent<TweenPopup>().onHide(delegate (object a)
        {
            Util.hideGo(gameObject);
        });

    }

    public void MissionClick(object obj)
    {
        // idSelected ties this request to the SPIRIT_MISSION_STATUS handler, which searches the
        // mission items for this id.
        this.idSelected = (int)obj;
        GGHttpRequest.Http.getSpiritMissionStatus(this.idSelected);
    }


    #region Unity
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (UserModel.getInstance().miniHontran.countDown > 0)
        {
            long time_d = Timer.calculatingTimePass(UserModel.getInstance().miniHontran.countDown.TimeNow);

            if (time_d > 0)
            {
                UserModel.getInstance().miniHontran.countDown -= time_d;

                labelTime.text = Timer.calculatingTimeDisplay(
                   (int)UserModel.getInstance().miniHontran.countDown.Time, "hh/mm/ss", "", "", "");
                if (UserModel.getInstance().miniHontran.countDown <= 0)
                {
                    UserModel.getInstance().miniHontran.countDown = 0;
                    labelTime.text = "";
                }

            }
        }
    }

    override public void ProcessKEvent(int eventId, byte[] data)
    {
        base.ProcessKEvent(eventId, data);

        if (eventId == XConstant.SPIRIT_MISSION_STATUS)
        {
            CommonVector pb = GGHttpRequest.parse<CommonVector>(data);
            for (int n = 0; n < this.panelMission.childCount; n++)
            {
                var itemMisison = this.panelMission.GetChild(n).GetComponent<MissionSpiritItem>();
                if (itemMisison.getIdItem() == this.idSelected)
                {
                    ClanSpiritMapDetail.showYourself(pb, this.idSelected, itemMisison.getNameItem());
                    break;
                }
            }
        }
    }
    #endregion

    public static GameObject showYourself(pb.CommonVector Comm)
    {
        // Creates the prefab under the popup canvas and fills it; ClanScene keeps the returned
        // object.
        GameObject popup = Util.createPrefabWithParent("Prefabs/ClanScene/ClanSpiritMap", Util.CanvasPopupPanel);
        popup.GetComponent<ClanSpiritMap>().InitPopup(Comm);
        return popup;
    }
}
