/*
 * Fills one discount-offer row. ShowData writes the level and VIP requirements, the discount, the
 * full and current prices with their icons, colours the buy button by whether a purchase URL
 * exists, and rebuilds the reward icons in a horizontal scroll. ButtonActionClick ignores rows
 * without that URL. Otherwise it posts the purchase, hides the button on success or toasts the
 * server message, and in both cases asks PopupGameEvents to refresh the event. ShowData must run
 * first because the click reads the stored reward.
 */
using System;
using System.Collections.Generic;
using SimpleJSON;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;


public class CellDiscountItemEvent : MonoBehaviour {
    public Text m_TextRequireLvl;
    public Text m_TextRequireVIP;
    public Text m_TextDiscountPercent;
    public Text m_TextBasePrice;
    public Text m_TextPrice;
    public Text m_TextAction;
    public Image iconPrice;
    public Image iconFullPrice;
    public GameObject m_GoButtonAction;
    public Transform m_TfRewards;
    public ScrollRect m_ScrollRect;

    private DiscountItemReward m_Reward;
    private int m_EventId = -1;

    public void ShowData(int eventId, DiscountItemReward eventReward)
    {
        m_EventId = eventId;
        m_Reward = eventReward;

        m_TextRequireLvl.text = eventReward.m_requireLvl;

        m_TextRequireVIP.text = eventReward.m_requireVIP;

        // For example, a discount of 30 is shown as "-30%".
        m_TextDiscountPercent.text = "-" + eventReward.m_discountPercent + "%";

        m_TextBasePrice.text = eventReward.m_fullPriceDesc;

        m_TextPrice.text = eventReward.m_priceDesc;
        iconPrice.sprite = PopupGameEvents.LoadEventSprite(eventReward.m_imgPrice);
        // Both price icons load their sprite from the same m_imgPrice path.
        iconFullPrice.sprite = PopupGameEvents.LoadEventSprite(eventReward.m_imgPrice);

        // The button stays active in both cases and only its sprite changes; an empty URL is
        // handled by the early return in ButtonActionClick.
        if (Util.IsStringEmpty(eventReward.m_UrlAction))
        {
            m_TextAction.text = eventReward.m_TextAction;
            m_GoButtonAction.GetComponent<Image>().sprite = Util.createSprite("Images/Common/Button/btn_grey");
        }
        else
        {
            m_GoButtonAction.GetComponent<Image>().sprite = Util.createSprite("Images/Common/Button/btn_orange");
            m_TextAction.text = eventReward.m_TextAction;
        }
           
        foreach (Transform tf in m_TfRewards)
        {
            Object.Destroy(tf.gameObject);
        }
        List<RewardModel> listRewards = RewardModel.parseListReward(Util.ConvertListIntToLong(eventReward.m_RewardData), true);
        var count = listRewards.Count;
        // Fallback width, overwritten by any non-zero prefab width; one width is multiplied by the
        // icon count to size the content.
        var width = 110f;
        foreach (var model in listRewards)
        {
            GameObject goItem = Util.createPrefabWithParent("Prefabs/Common/ItemReward", m_TfRewards);
            var rectTrans = goItem.GetComponent<RectTransform>();
            if (rectTrans != null)
            {
                if (rectTrans.sizeDelta.x != 0)
                {
                    width = rectTrans.sizeDelta.x;
                }
            }
            Util.showGo(goItem);
            var itemController = goItem.GetComponent<ItemRewardController>();
            itemController.InitData(model);
        }
        m_ScrollRect.horizontalNormalizedPosition = 0;
        var sizeViewScroll = m_ScrollRect.GetComponent<RectTransform>().sizeDelta.x;
        // Scrolling turns on only when the icons overflow. For example, 3 × 110 = 330 inside a
        // 400-wide viewport stays disabled. An empty list leaves the setting untouched.
        var sizeParentScroll = width * count;
        if (sizeParentScroll > 0)
        {
            m_ScrollRect.enabled = sizeParentScroll > sizeViewScroll;
        }
    }

    public void ButtonActionClick()  //mua
    {
        // Grey-button rows have no purchase URL, so the click does nothing and no request is sent.
        if (Util.IsStringEmpty(m_Reward.m_UrlAction))
        {
            return;  
        }
        System.Action<string> okAction = (s) => {
            var jsonObject = JSON.Parse(s) as JSONClass;
            var status = jsonObject["status"].AsInt;
            var desc = (string)jsonObject["desc"];
            if (status == 0)
            {
                m_GoButtonAction.SetActive(false);
            }
            else
            {
                Toast.show(desc, 1.5f);
            }
            // Runs after both success and failure, so the event is reloaded even when the server
            // refused the purchase.
            var screen = FindObjectOfType<PopupGameEvents>();
            if (screen != null)
            {
                screen.RefreshEvent(m_EventId);
            }
        };
        var httpLoader = new HttpEventLoader(this, okAction);
        httpLoader.SendRequest(HttpEventLoader.GetUrlGetRewardEventCommon(m_Reward.m_UrlAction, m_EventId, m_Reward.m_IndexReward));
    }

    void Start()
    {

    }

    void Update()
    {

    }
}
