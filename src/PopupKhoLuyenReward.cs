/*
 * Popup showing chest rewards and progress through the gates. ShowYourSelf instantiates it and
 * passes the award list, whose status and award data set up each chest. Start numbers the chests
 * and publishes the popup as Instance, so PopupKhoLuyenViewReward can mark a claimed chest through
 * SetChestRewardReceived.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class PopupKhoLuyenReward : GameStateListener
{
    [SerializeField] private List<GameObject> m_LstGoChest;
    [SerializeField] private Slider m_SliderProgress;

    private List<melrano.PbGameAward> m_LstPbAward;


    /// <summary>
    /// Set in Start to the most recently started popup.
    /// </summary>
    public static PopupKhoLuyenReward Instance;

    private void Start()
    {
        Instance = this;
        gameObject.GetComponent<TweenPopup>().onShow();

        var idx = 0;
        foreach (var go in m_LstGoChest)
        {
            go.GetComponent<ChestReward>().m_ChestIndex = idx;
            idx++;
        }
    }

    public void ButtonCloseClick()
    {
        Destroy(gameObject);
    }

    private void FillData(List<melrano.PbGameAward> lstPbAward, int attackingIdx, int totalGate)
    {
        if (lstPbAward == null) return;
        this.m_LstPbAward = lstPbAward;
        //-- fill chest info
        var min = Mathf.Min(lstPbAward.Count, m_LstGoChest.Count);
        for (int i = 0; i < min; i++)
        {
            var goChest = m_LstGoChest[i];
            var scrChest = goChest.GetComponent<ChestReward>();
            var pb = lstPbAward[i];
            scrChest.SetCheckGotReward(pb.status, Util.ConvertListIntToLong(pb.award));
        }

        // Progress is the attacking index over the gate count, e.g. 3 of 12 gives 0.25; negative
        // results are clamped to 0.
        var percent = attackingIdx * 1f / totalGate;
        if (percent <= 0)
        {
            percent = 0f;
        }
        m_SliderProgress.value = percent;
    }

    public static void ShowYourSelf(List<melrano.PbGameAward> lstPbAward, int currIdxAttacking, int totalGate)
    {
        var go = Instantiate(Util.createPrefab("Prefabs/Scene/KhoLuyen/PopupKhoLuyenReward")) as GameObject;
        go.transform.SetParent(Util.CanvasPopupPanel);
        var popup = go.GetComponent<PopupKhoLuyenReward>();
        popup.FillData(lstPbAward, currIdxAttacking, totalGate);
    }

    /// <summary>
    /// Marks the chest at chestIdx as received on its ChestReward and sets its cached award status
    /// to 2, so later reads of the list agree with the display.
    /// </summary>
    public void SetChestRewardReceived(int chestIdx)
    {
        if (m_LstPbAward == null) return;
        for (int i = 0; i < m_LstGoChest.Count; i++)
        {
            if (i == chestIdx)
            {
                var goChest = m_LstGoChest[i];
                goChest.GetComponent<ChestReward>().SetRewardReceived();
                break;
            }
        }

        for (int i = 0; i <m_LstPbAward.Count; i++)
        {
            if (i == chestIdx)
            {
                var pbAward = m_LstPbAward[i];
                pbAward.status = 2;
                break;
            }
        }
    }

    public override void ProcessKEvent(int eventId, byte[] data)
    {
        base.ProcessKEvent(eventId, data);

        if (eventId == XConstant.GET_PLAYER_INFO)
        {

        }

    }
}
