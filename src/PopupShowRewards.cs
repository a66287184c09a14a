/*
 * Popup listing rewards in two containers: ordinary rewards go under m_TfRewards, and special
 * rewards go under m_TfRewards2, each labelled with its m_Note. ShowYourSelf instantiates the
 * prefab under the popup canvas, then fillData adds one ItemRewardMission per reward in list
 * order.
 */
using SimpleJSON;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class PopupShowRewards : GameStateListener
{
    public Transform m_TfRewards;
    public Transform m_TfRewards2;

    private void Start()
    {
        this.gameObject.GetComponent<TweenPopup>().onShow();
    }
    public void buttonCloseClick()
    {
        Destroy(gameObject);
    }
    /// <summary>
    /// Both lists must be non-null; an empty list just leaves its container empty.
    /// </summary>
    private void fillData(List<RewardModel> lstRewardModel, List<RewardModel> lstSpecialRewardModel)
    {
        Debug.Log("------- Num reward: " + lstRewardModel.Count);
        //---- Add rewards
        foreach (RewardModel reward in lstRewardModel)
        {
            // Ordinary rewards are initialised with an empty note, unlike the special ones below.
            GameObject goReward = Util.createPrefabWithParent("Prefabs/ShopIAP/ItemRewardMission", m_TfRewards);
            Util.showGo(goReward);
            ItemRewardMission itemReward = goReward.GetComponent<ItemRewardMission>();
            itemReward.InitData(reward, string.Empty);
        }
        //-----Add speicalRewards
        foreach (RewardModel specialReward in lstSpecialRewardModel)
        {
            GameObject goReward = Util.createPrefabWithParent("Prefabs/ShopIAP/ItemRewardMission", m_TfRewards2);
            Util.showGo(goReward);
            ItemRewardMission itemReward = goReward.GetComponent<ItemRewardMission>();
            itemReward.InitData(specialReward, specialReward.m_Note); ;
        }
    }

    //--------------------------------
    public static void ShowYourSelf(List<RewardModel> lstRewardModel, List<RewardModel> lstSpecialRewardModel)
    {
        GameObject goPopupCustom = Instantiate(Util.createPrefab("Prefabs/GameEvent/PopupShowRewards")) as GameObject;
        goPopupCustom.transform.SetParent(Util.CanvasPopupPanel);
        PopupShowRewards popup = goPopupCustom.GetComponent<PopupShowRewards>();
        popup.fillData(lstRewardModel, lstSpecialRewardModel);
    }
}
