/*
 * Shows one exchange offer: its reward, feat cost and cost icon, plus a limited badge when no
 * exchanges remain. A click opens PopupItemExchangeDetail with the event id, the owning panel and
 * the offer, so ShowData must be called first.
 */
using UnityEngine;
using UnityEngine.UI;

public class CellExchangeItemEvent : MonoBehaviour {
    public Text m_TextCost;
    public Image m_ImgFeat;
    public GameObject m_GoLimited;
    public ItemRewardController m_RewardController;

    private ItemExchangeReward m_ItemExchange;
    private PanelExchangeItemEvent m_PanelEvent;

    private int m_EventId = -1;
	// Use this for initialization
	void Start () {
		
	}
	
    public void ShowData(int eventId, ItemExchangeReward itemExchange, PanelExchangeItemEvent panelEvent) {
        m_EventId = eventId;
        m_ItemExchange = itemExchange;
        m_RewardController.InitData(itemExchange.m_RewardModel);
        // Only a count of exactly 0 shows the limited badge.
        m_GoLimited.SetActive(itemExchange.m_NumExchangeLeft == 0);
        m_TextCost.text = itemExchange.m_Cost + string.Empty;
        m_ImgFeat.sprite = PopupGameEvents.LoadEventSprite(itemExchange.m_PathIconFeat);
        m_PanelEvent = panelEvent;
    }

    public void ButtonActionClick() {
        // Passes the panel stored by ShowData, not one looked up here.
        PopupItemExchangeDetail.ShowYourSelf(m_EventId, m_PanelEvent, m_ItemExchange);
    }

	// Update is called once per frame
	void Update () {
		
	}
}
