/*
 * Fills one row of the seven-day login event. ShowData writes the title, chooses between a claim
 * button and a status text, rebuilds the reward icons in a horizontal scroll, and enables
 * scrolling only when they overflow. ButtonActionClick sends a claim request built from the stored
 * reward's URL, the event id and the reward index. On success it hides the button and asks the
 * open PopupGameEvents to refresh this event. ShowData must run first.
 */
using System;
using System.Collections.Generic;
using SimpleJSON;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

public class Cell7DaysLoginReward : MonoBehaviour {
    public Text m_TextTitle;
    public Text m_TextStatus;
    public Text m_TextAction;
    public GameObject m_GoButtonAction;
    public Transform m_TfRewards;
    public ScrollRect m_ScrollRect;

    private LoginReward m_Reward;
    private int m_EventId = -1;

    public void ShowData(int eventId, LoginReward eventReward) {
        m_EventId = eventId;
        m_Reward = eventReward;

        m_TextTitle.text = eventReward.m_Title;
        // No action URL means there is nothing to claim, so the action text moves to the status
        // label and the button is hidden.
        if (Util.IsStringEmpty(eventReward.m_UrlAction)) {
            m_TextStatus.text = eventReward.m_TextAction;
            m_TextAction.text = eventReward.m_TextAction;
            m_GoButtonAction.SetActive(false);
        } else {
            m_GoButtonAction.SetActive(true);
            m_TextAction.text = eventReward.m_TextAction;
            m_TextStatus.text = string.Empty;
        }

        // Object.Destroy is deferred to the end of the frame, so the old icons sit beside the new
        // ones until then, and repeated calls do not pile up children.
        foreach (Transform tf in m_TfRewards) {
            Object.Destroy(tf.gameObject);
        }
        List<RewardModel> listRewards = RewardModel.parseListReward(Util.ConvertListIntToLong(eventReward.m_RewardData), true);
        var count = listRewards.Count;
        // Fallback icon width, replaced by the prefab's own width when that is non-zero; the last
        // item's width is applied to the whole count.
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
        // Estimated content width. For example, 5 × 110 = 550 against a viewport sizeDelta.x of
        // 500 enables scrolling, while 4 icons (440) leave it off. With no rewards the product is
        // 0 and the current enabled state is kept.
        var sizeParentScroll = width * count;
        if (sizeParentScroll > 0) {
            m_ScrollRect.enabled = sizeParentScroll > sizeViewScroll;
        }
    }

    public void ButtonActionClick() {
        System.Action<string> okAction = (s) => {
            var jsonObject = JSON.Parse(s) as JSONClass;
            // Status 0 means success. Any other status keeps the button and shows the server's
            // desc as a toast for 1.5 seconds.
            var status = jsonObject["status"].AsInt;
            var desc  = (string)jsonObject["desc"];
            if (status == 0) {
                m_GoButtonAction.SetActive(false);
                var screen = FindObjectOfType<PopupGameEvents>();
                if (screen != null) {
                    screen.RefreshEvent(m_EventId);
                }
            } else {
                Toast.show(desc, 1.5f);
            }
        };
        var httpLoader = new HttpEventLoader(this, okAction);
        httpLoader.SendRequest(HttpEventLoader.GetUrlGetReward7DaysLoginEvent(m_Reward.m_UrlAction, m_EventId, m_Reward.m_IndexReward));
    }

    void Start() {

    }

    void Update() {

    }
}
