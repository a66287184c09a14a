/*
 * Shows the detail of one exchange reward from an exchange event and lets the player claim it.
 * ShowYourSelf instantiates the prefab under the popup canvas and calls fillData. fillData stores
 * the event id, the owning panel and the reward, and fills the reward item, description, cost and
 * icon; the exchange button relies on those fields being set first. The exchange request is built
 * from the reward's action URL, the event id and the item id, and the reply's desc is shown in a
 * confirm popup when status is 1.
 */
using SimpleJSON;
using UnityEngine;
using UnityEngine.UI;

public class PopupItemExchangeDetail : GameStateListener
{
    [SerializeField]
    private ItemRewardMission m_ItemRewardScript;
    public GameObject m_GoDesc;

    public Text m_TextDesc;
    public Text m_TextCost;
    public Image m_ImageFeat;

    private int m_EventId = -1;
    private PanelExchangeItemEvent m_PanelEvent;
    private ItemExchangeReward m_ItemExchange;

    private void Start()
    {
        // Plays the show tween, which needs a TweenPopup on the same object.
        this.gameObject.GetComponent<TweenPopup>().onShow();
    }

    public void buttonCloseClick()
    {
        Destroy(gameObject);
    }
    public void buttonExchangeCLick()
    {
        System.Action<string> complete = (s) =>
        {
            JSONClass dataParam = JSONNode.Parse(s) as JSONClass;
            int status = dataParam["status"].AsInt;
            string desc = (string)dataParam["desc"];

            if (status == 1)
            {
                PopupConfirm.showYourSelf(desc, "Đóng", string.Empty, null, null, null, null);
            }
        // The owning panel reloads whatever the status, so its state follows the server after
        // every attempt.
        m_PanelEvent.ReloadEvent();
        };
        HttpEventLoader evLoader = new HttpEventLoader(this, complete);
        evLoader.SendRequest(HttpEventLoader.GetUrlGetRewardExchangeItemEvent(m_ItemExchange.m_UrlAction, m_EventId, m_ItemExchange.m_ItemId));
    }

    private void fillData(int eventId, PanelExchangeItemEvent panelEvent, ItemExchangeReward itemExchange)
    {
        m_EventId = eventId;
        m_PanelEvent = panelEvent;
        m_ItemExchange = itemExchange;
        m_ItemRewardScript.InitData(itemExchange.m_RewardModel, string.Empty); ;
        m_TextDesc.text = itemExchange.m_RewardModel.desc;
        m_TextCost.text = itemExchange.m_Cost + "";
        m_ImageFeat.sprite = PopupGameEvents.LoadEventSprite(itemExchange.m_PathIconFeat);
        // The description block is hidden when the reward has no description text.
        if (Util.IsStringEmpty(itemExchange.m_RewardModel.desc))
            m_GoDesc.SetActive(false);
    }
    //---------------------- static 
    public static void ShowYourSelf(int eventId, PanelExchangeItemEvent panelEvent, ItemExchangeReward itemExchange)
    {
        GameObject goPopupCustom = Instantiate(Util.createPrefab("Prefabs/GameEvent/PopupItemExchangeDetail")) as GameObject;
        goPopupCustom.transform.SetParent(Util.CanvasPopupPanel);
        PopupItemExchangeDetail popup = goPopupCustom.GetComponent<PopupItemExchangeDetail>();
        popup.fillData(eventId, panelEvent, itemExchange);
    }
}
