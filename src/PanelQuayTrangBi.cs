/*
 * Runs a three-slot forging panel backed by the cached `UserModel.getInstance().miniQuayDo`
 * status. `initData` either draws from a still-valid cache or asks the server for fresh status.
 * The status response rebuilds the cache and redraws the three `panel` entries. A receive or x10
 * response stores its reward vector in `common`, turns off `isRen` on all three sub-panels and
 * plays the non-looping "amination" clip. When that clip completes, `AnimationEndListener`
 * switches to "Loop", shows the stored reward and turns `isRen` back on. So `common` must be set
 * before the clip ends.
 */
using DG.Tweening;
using melrano;
using Spine;
using Spine.Unity;
using System;
using UnityEngine;
using UnityEngine.UI;

public class PanelQuayTrangBi : BasePanel
{
    public PanelQuayDo[] panel;
    public GameObject panelRen;
    public SkeletonGraphic ani;
    public Text txt_desc;
    /// <summary>
    /// Reward vector from the latest receive or x10 response, with the timer and gold entries
    /// already removed; read by `AnimationEndListener` once the forging clip finishes.
    /// </summary>
    CommonVector common;
    // Use this for initialization
    void Start()
    {
        // Both listeners are attached in Start, so Spine events fired before Start runs are not
        // seen here.
        ani.AnimationState.Complete += AnimationEndListener;
        ani.AnimationState.Event += AnimationEventListener;
    }
    void AnimationEventListener(TrackEntry trackEntry, Spine.Event e)
    {
        Debug.Log(e.ToString() + " " + e.stringValue);
        // An event named "PlaySound" carries a clip name in its string value, loaded from the
        // Resources "Sounds/" folder and played once.
        if (e.ToString().Equals("PlaySound"))
        {
            AudioClip clip = Resources.Load<AudioClip>("Sounds/" + e.stringValue);
            GGSoundManager.Sound.playSFX(clip, false);
        }
    }
    public void AnimationEndListener(TrackEntry track)
    {
        // Only completion of the one-shot "amination" entry matches this prefix, so the "Loop"
        // entry set next does not reopen the reward popup on each cycle.
        if (track.ToString().StartsWith("amination"))
        {
            ani.AnimationState.SetAnimation(0, "Loop", true);
            onOpenChest(common);
            panel[0].isRen = true;
            panel[1].isRen = true;
            panel[2].isRen = true;
        }
    }
    /// <summary>
    /// Index of the slot (0 to 2) whose receive response is awaited; it indexes both `panel` and
    /// `miniQuayDo.time`, and is not assigned in this class.
    /// </summary>
    public static int currentRen = 0;
    public override void initData(int idTab)
    {
        base.initData(idTab);
        // Three cases: no cache requests status, an expired cache is emptied and then requested
        // again, and a valid cache is drawn at once; requested data arrives in `ProcessKEvent`,
        // which calls `fillData`.
        if (UserModel.getInstance().miniQuayDo == null)
        {
            GGHttpRequest.getInstance().kingItemStatus();
        }
        else
        {
            if (UserModel.getInstance().miniQuayDo.expiredTimeCache())
            {
                UserModel.getInstance().miniQuayDo = new MiniQuayDo();
                GGHttpRequest.getInstance().kingItemStatus();
            }
            else
            {
                fillData();
            }
        }
    }
    public void fillData()
    {
        // Clearing `initDa` before `initData` makes every sub-panel redraw even if it was drawn
        // before.
        panelRen.gameObject.SetActive(true);
        for (int i = 0; i < panel.Length; i++)
        {
            panel[i].initDa = false;
            panel[i].initData();
        }
    }
    public void onOpenChest(object data)
    {
        CommonVector commonVector = (CommonVector)data;
        PopupGif.ShowYourself(commonVector, false, null);
    }

    public override void ProcessKEvent(int actionId, byte[] data)
    {
        base.ProcessKEvent(actionId, data);
        if (actionId == XConstant.KING_ITEM_STATUS)
        {
            UserModel.getInstance().miniQuayDo = new MiniQuayDo();
            // `aLong` holds (time, gold) pairs for slots 0 to 2 at positions 0 to 5, then a forge
            // count and a gold value for slot 2; e.g. [30,100,0,200,60,300,10,2800] gives time
            // {30,0,60}, gold {100,200,300}, and a description text with "x10".
            CommonVector commonVector = GGHttpRequest.parse<CommonVector>(data);
            UserModel.getInstance().miniQuayDo.time = new float[3];
            UserModel.getInstance().miniQuayDo.gold = new long[3];
            // Each slot records the local time at which its time value was received.
            UserModel.getInstance().miniQuayDo.timeNow = new DateTime[3];
            for (int i = 0; i < UserModel.getInstance().miniQuayDo.timeNow.Length; i++)
            {
                UserModel.getInstance().miniQuayDo.timeNow[i] = DateTime.Now;
            }
            UserModel.getInstance().miniQuayDo.time[0] = commonVector.aLong[0];
            UserModel.getInstance().miniQuayDo.gold[0] = commonVector.aLong[1];
            UserModel.getInstance().miniQuayDo.time[1] = commonVector.aLong[2];
            UserModel.getInstance().miniQuayDo.gold[1] = commonVector.aLong[3];
            UserModel.getInstance().miniQuayDo.time[2] = commonVector.aLong[4];
            UserModel.getInstance().miniQuayDo.gold[2] = commonVector.aLong[5];
            panel[2].m_numRen = (int)commonVector.aLong[6];
            panel[2].m_numGold = commonVector.aLong[7];
            int numRen = (int)commonVector.aLong[6];
            txt_desc.text = "Rèn x" + numRen + " chắc chắn nhận được Đồ Tím";
            // The note flag depends only on slots 1 and 2: it is set when either of their timers
            // is zero or below, and slot 0 is ignored.
            if (UserModel.getInstance().miniQuayDo.time[1] <= 0 || UserModel.getInstance().miniQuayDo.time[2] <= 0)
            {
                UserModel.getInstance().m_IsnoteRen = true;
            }
            else
            {
                UserModel.getInstance().m_IsnoteRen = false;
            }
            fillData();
            GuideManager.getInstance().initGuideScene("SpinItem");
        }
        else if (actionId == XConstant.KING_ITEM_RECEIVE)
        {
            CommonVector commonVector = GGHttpRequest.parse<CommonVector>(data);
            // The receive response starts with the slot's new timer, then the player's gold; both
            // are removed in that order so that only the reward remains when it is stored in
            // `common`.
            UserModel.getInstance().miniQuayDo.time[currentRen] = commonVector.aLong[0];
            commonVector.aLong.RemoveAt(0);
            UserModel.User.baseInfo.gold = commonVector.aLong[0]; commonVector.aLong.RemoveAt(0);
            common = commonVector;
            panel[currentRen].objGold.SetActive(true);
            panel[currentRen].initData();
            // Rewards are not shown here: they appear when this one-shot clip completes, and the
            // three panels stay in the `isRen` = false state until then.
            ani.AnimationState.SetAnimation(0, "amination", false);
            panel[0].isRen = false;
            panel[1].isRen = false;
            panel[2].isRen = false;
        }
        else if (actionId == XConstant.GAME_LUCKY_WEAPON_X10)
        {
            // The x10 response has no timer entry, so only the leading gold value is removed
            // before the rest is kept as the reward.
            CommonVector commonVector = GGHttpRequest.parse<CommonVector>(data);
            UserModel.User.baseInfo.gold = commonVector.aLong[0]; commonVector.aLong.RemoveAt(0);
            common = commonVector;
            ani.AnimationState.SetAnimation(0, "amination", false);
            panel[0].isRen = false;
            panel[1].isRen = false;
            panel[2].isRen = false;
        }
    }
}
