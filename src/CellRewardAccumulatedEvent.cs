/*
 * Fills one accumulated-feat tier row. ShowData titles it, shows either a claim button or a status
 * text, draws a progress bar of the current feat against the tier threshold, and rebuilds the
 * reward icons in a horizontal scroll. ButtonActionClick posts a claim with the stored URL, event
 * id and reward index. It hides the button on success or opens a confirm popup with the server's
 * message.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;
using SimpleJSON;

public class CellRewardAccumulatedEvent : MonoBehaviour {
    public Text m_TextTitle;
    public Text m_TextStatus;
    public Text m_TextAction;
    public GameObject m_GoButtonAction;
    public Transform m_TfRewards;
    public ScrollRect m_ScrollRect;
    public Slider m_Slider;

    private AccumulatedReward m_Reward;
    private int m_EventId = -1;
    // Use this for initialization
    void Start () {

    }

    public void ShowData(int eventId, int currentFeat, AccumulatedReward eventReward) {
        m_EventId = eventId;
        m_Reward = eventReward;

        m_TextTitle.text = eventReward.m_Title;
        if (Util.IsStringEmpty(eventReward.m_UrlAction)) {
            m_TextStatus.text = eventReward.m_TextAction;
            m_TextAction.text = eventReward.m_TextAction;
            m_GoButtonAction.SetActive(false);
        } else {
            m_GoButtonAction.SetActive(true);
            m_TextAction.text = eventReward.m_TextAction;
            m_TextStatus.text = string.Empty;
        }

        // Old icons are destroyed at the end of the frame, before the new set is added.
        foreach (Transform tf in m_TfRewards) {
            Object.Destroy(tf.gameObject);
        }

        // The * 1f forces float division. For example, 123 feat against a 200 threshold gives
        // 0.615, where integer division would give 0.
        var ratio = currentFeat * 1f / eventReward.m_AccumulatedFeat;
        // Above 1 the tier is passed and the bar is hidden, while exactly 1 shows a full bar. A
        // zero threshold with positive feat gives infinity, which also hides the bar.
        if (ratio > 1) {
            m_Slider.gameObject.SetActive(false);
        } else {
            m_Slider.gameObject.SetActive(true);
            m_Slider.value = ratio;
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
        // Content width is icon width times count, for example 4 × 110 = 440; scrolling is on only
        // if this exceeds the viewport, and an empty list keeps the current state.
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
            // Success only hides the button and requests no refresh. Failure shows the server's
            // desc in a confirm popup rather than a toast.
            if (status == 0) {
                m_GoButtonAction.SetActive(false);
            } else {
                PopupConfirm.showYourSelf(desc, "Đóng");
            }
        };
        var httpLoader = new HttpEventLoader(this, okAction);
        httpLoader.SendRequest(HttpEventLoader.GetUrlGetRewardAccumulatedEvent(m_Reward.m_UrlAction, m_EventId, m_Reward.m_IndexReward));
    }
    // Update is called once per frame
    void Update () {
		
	}
}
