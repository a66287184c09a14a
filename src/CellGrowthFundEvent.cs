/*
 * Fills one growth-fund tier row. ShowData titles it with the threshold description, shows either
 * a claim button or a status text, rebuilds the reward icons in a horizontal scroll, and enables
 * scrolling only when they overflow. ButtonActionClick posts a claim with the stored URL, event id
 * and reward index. It hides the button on success or toasts the server message, then asks
 * PopupGameEvents to refresh the event either way.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;
using SimpleJSON;

public class CellGrowthFundEvent : MonoBehaviour {
    public Text m_TextTitle;
    public Text m_TextStatus;
    public Text m_TextAction;
    public GameObject m_GoButtonAction;
    public Transform m_TfRewards;
    public ScrollRect m_ScrollRect;

    private GrowthFundReward m_Reward;
    private int m_EventId = -1;
    public void ShowData(int eventId, GrowthFundReward eventReward) {
        m_EventId = eventId;
        m_Reward = eventReward;

        // The title comes from the threshold description, not a separate title field.
        m_TextTitle.text = eventReward.m_thresholdDesc;
        // Without a claim URL the button is hidden and its text doubles as the status.
        if (Util.IsStringEmpty(eventReward.m_UrlAction)) {
            m_TextStatus.text = eventReward.m_TextAction;
            m_TextAction.text = eventReward.m_TextAction;
            m_GoButtonAction.SetActive(false);
        } else {
            m_GoButtonAction.SetActive(true);
            m_TextAction.text = eventReward.m_TextAction;
            m_TextStatus.text = string.Empty;
        }

        foreach (Transform tf in m_TfRewards) {
            Object.Destroy(tf.gameObject);
        }
        List<RewardModel> listRewards = RewardModel.parseListReward(Util.ConvertListIntToLong(eventReward.m_RewardData), true);
        var count = listRewards.Count;
        // Fallback icon width, used unless the prefab reports a non-zero width.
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
        // For example, 6 icons × 110 = 660 against a 600 viewport enables scrolling; zero icons
        // leave the state unchanged.
        var sizeParentScroll = width * count;
        if (sizeParentScroll > 0) {
            m_ScrollRect.enabled = sizeParentScroll > sizeViewScroll;
        }
    }

    public void ButtonActionClick() {
        System.Action<string> okAction = (s) => {
            var jsonObject = JSON.Parse(s) as JSONClass;
            var status = jsonObject["status"].AsInt;
            var desc = (string)jsonObject["desc"];
            if (status == 0) {
                m_GoButtonAction.SetActive(false);
            } else {
                Toast.show(desc, 1.5f);
            }
            // The refresh follows both outcomes, whereas the seven-day row refreshes only on
            // success.
            var screen = FindObjectOfType<PopupGameEvents>();
            if (screen != null) {
                screen.RefreshEvent(m_EventId);
            }
        };
        var httpLoader = new HttpEventLoader(this, okAction);
        httpLoader.SendRequest(HttpEventLoader.GetUrlGetRewardGrowthFundEvent(m_Reward.m_UrlAction, m_EventId, m_Reward.m_IndexReward));
    }

    void Start() {

    }

    void Update() {

    }
}
