/*
 * Display-only row for a top-racing tier: ShowData writes the title and replaces the reward icons
 * in a horizontal scroll, with no claim button or network call. Content width is estimated as icon
 * width times count, using 110 unless the prefab gives a non-zero width. Scrolling is turned on
 * only when that width exceeds the viewport's sizeDelta.x.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;
using SimpleJSON;

public class CellRewardTopRacingEvent : MonoBehaviour {
    public Text m_TextTitle;
    public Transform m_TfRewards;
    public ScrollRect m_ScrollRect;
    // Use this for initialization
	void Start () {
		
	}

    public void ShowData(TopRacingReward eventReward) {
        m_TextTitle.text = eventReward.m_Title;

        // Destruction is deferred to the end of the frame, so repeated ShowData calls do not
        // accumulate children.
        foreach (Transform tf in m_TfRewards) {
            Object.Destroy(tf.gameObject);
        }
        List<RewardModel> listRewards = RewardModel.parseListReward(Util.ConvertListIntToLong(eventReward.m_RewardData), true);
        var count = listRewards.Count;
        var width = 110f;
        foreach (var model in listRewards) {
            GameObject goItem = Util.createPrefabWithParent("Prefabs/Common/ItemReward", m_TfRewards);
            var rectTrans = goItem.GetComponent<RectTransform>();
            if (rectTrans != null) {
                if (rectTrans.sizeDelta.x != 0) {
                    width = rectTrans.sizeDelta.x;
                }
            }
            Util.showGo(goItem);
            var itemController = goItem.GetComponent<ItemRewardController>();
            itemController.InitData(model);
        }
        m_ScrollRect.horizontalNormalizedPosition = 0;
        var sizeViewScroll = m_ScrollRect.GetComponent<RectTransform>().sizeDelta.x;
        var sizeParentScroll = width * count;
        // An empty reward list gives a width of 0 and leaves the scroll's enabled state as it was.
        if (sizeParentScroll > 0) {
            m_ScrollRect.enabled = sizeParentScroll > sizeViewScroll;
        }
    }
	// Update is called once per frame
	void Update () {
		
	}
}
