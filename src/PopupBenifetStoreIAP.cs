using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using melrano;
using Stores;

/// <summary>
/// Store: tab 2 lists the gold packages (key, title and price in aString, three per package).
/// Buying goes through the platform store (Stores.Store); only a paid purchase is sent to the game
/// server (BUY_IAP) and kept as the last purchase, an unpaid one is reported as failed.
/// </summary>
public class PopupBenifetStoreIAP : GameStateListener
{
	public const int TAB_NAP = 2;

	[SerializeField]
	private GameObject[] m_GoTabs;
	[SerializeField]
	private VerticalPoolGroup m_VPool;

	void Start()
	{
		m_VPool.howToUseCellData(delegate (GameObject go, object data) {
			IAPModel iap = (IAPModel)data;
			go.GetComponentInChildren<Text>().text = iap.title + " - " + iap.price;
			Button button = go.GetComponent<Button>();
			button.onClick.RemoveAllListeners();
			button.onClick.AddListener(() => { onBuyClick(iap); });
		});
		gameObject.GetComponent<TweenPopup>().onShow();
		GGHttpRequest.getInstance().getShop();
	}

	public void onTabClick(int tab)
	{
		for (int i = 0; i < m_GoTabs.Length; i++) {
			m_GoTabs[i].SetActive(i + 1 == tab);
		}
	}

	void onBuyClick(IAPModel iap)
	{
		Store.Buy(iap.keyBuy, (bool paid) => {
			if (!paid) {
				Toast.show("Giao dịch không thành công", 1.5f);
				return;
			}
			UserModel.getInstance().lastIAP = iap.keyBuy;
			GGHttpRequest.getInstance().buyIAP(iap.keyBuy);
		});
	}

	public void onClose()
	{
		gameObject.GetComponent<TweenPopup>().onHide((object data) => { Destroy(gameObject); });
	}

	public override void ProcessKEvent(int eventId, byte[] data)
	{
		base.ProcessKEvent(eventId, data);
		if (eventId == XConstant.GET_SHOP) {
			CommonVector cv = GGHttpRequest.parse<CommonVector>(data);
			List<object> adapter = new List<object>();
			for (int i = 0; i + 2 < cv.aString.Count; i += 3) {
				IAPModel iap = new IAPModel();
				iap.keyBuy = cv.aString[i];
				iap.title = cv.aString[i + 1];
				iap.price = cv.aString[i + 2];
				adapter.Add(iap);
			}
			m_VPool.setAdapter(adapter, true);
		}
	}

	public static void ShowYourself(int tab)
	{
		GameObject go = Util.createPrefabWithParent("Prefabs/ShopIAP/PopupBenifetStoreIAP", Util.CanvasPopupPanel);
		go.GetComponent<PopupBenifetStoreIAP>().onTabClick(tab);
	}
}
