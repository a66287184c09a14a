/*
 * Popup listing the items of one chest, with a claim button shown only when the chest status is 1.
 * The claim sends the chest index. The KHOLUYEN_GET_REWARD reply carries chest index and status as
 * strings plus the reward data; on status 1 it parses the rewards, marks the chest in the reward
 * popup and closes.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class PopupKhoLuyenViewReward : GameStateListener
{
    [SerializeField] private Transform m_TransformRewardContainer;
    public GameObject m_GoButtonGetReward;
    /// <summary>
    /// Stays -1 until FillData stores the chest this popup claims.
    /// </summary>
    private int m_ChestIdx = -1;

    private void Start()
    {
        gameObject.GetComponent<TweenPopup>().onShow();
    }

    public void ButtonCloseClick()
    {
        Destroy(gameObject);
    }

    private void FillData(int chestStatus, int chestIdx, List<long> lstRewardData)
    {
        // Button visibility is set before the null check, so it follows the status even when no
        // reward data is given.
        m_GoButtonGetReward.SetActive(chestStatus == 1);
        this.m_ChestIdx = chestIdx;
        if (lstRewardData == null) return;

        var lstReward = RewardModel.parseListReward(lstRewardData, true);
        foreach (var rw in lstReward)
        {
            var goRw = Util.createPrefabWithParent("Prefabs/ShopIAP/ItemRewardMission", m_TransformRewardContainer);
            Util.showGo(goRw);
            var item = goRw.GetComponent<ItemRewardMission>();
            item.InitData(rw, string.Empty);
        }

    }

    public void ButtonGetRewardClick()
    {
        GGHttpRequest.getInstance().khoLuyenGetReward(m_ChestIdx);
    }

    public static void ShowYourSelf(int chestStatus, int chestIdx, List<long> lstRewardData)
    {
        var go = Instantiate(Util.createPrefab("Prefabs/Scene/KhoLuyen/PopupKhoLuyenViewReward")) as GameObject;
        go.transform.SetParent(Util.CanvasPopupPanel);
        var popup = go.GetComponent<PopupKhoLuyenViewReward>();
        popup.FillData(chestStatus, chestIdx, lstRewardData);
    }

    public override void ProcessKEvent(int eventId, byte[] data)
    {
        base.ProcessKEvent(eventId, data);

        if (eventId == XConstant.KHOLUYEN_GET_REWARD)
        {
            melrano.CommonVector pb = GGHttpRequest.parse<melrano.CommonVector>(data);
            List<long> lstData = (List<long>)pb.aLong;
            List<string> lstStr = (List<string>)pb.aString;

            // The string vector holds the chest index, then the status, e.g. ["2", "1"] is a
            // successful claim of chest 2.
            var chestIdx = int.Parse(lstStr[0]);
            var chestStatus = int.Parse(lstStr[1]);
            Debug.Log("--------- chest idx:" + chestIdx + " status: " + chestStatus);
            if (chestStatus == 1)
            {
                //-- fill reward multiple items
                RewardModel.parseListReward(lstData);
                Toast.show("Nhận thưởng thành công", 1.5f);
                // Relies on PopupKhoLuyenReward.Instance having been set by that popup's Start.
                PopupKhoLuyenReward.Instance.SetChestRewardReceived(chestIdx);
                ButtonCloseClick();
            }
            else
            {
                Toast.show("Lỗi nhận thưởng", 1.5f);
            }
        }
    }
}
