/*
 * InitPopup stores the clan level, binds the pool once and requests the shop list; the reply
 * builds one ClanShopModel per vector and fills the pool. Tapping an item refuses it when its clan
 * level is above the stored one; otherwise it asks for confirmation and sends the buy request with
 * the item id. The buy reply is shown through PopupGif. ShowYourself returns the GameObject so the
 * caller can reopen it with a new clan level.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using melrano;

/// <summary>
/// Clan shop. Each vector of the list is one entry: id, price type, price, clan level needed,
/// then the reward; the description in aString. Entries above the clan's level cannot be bought.
/// ClanScene keeps the popup and calls InitPopup again, so closing only hides it.
/// </summary>
public class PopupShopClan : GameStateListener
{
	[SerializeField]
	private VerticalPoolGroup m_VPool;

	private int mClanLevel;
	private bool isInitPool;

	public void InitPopup(int clanLevel)
	{
		// Stored on every call, so the level check uses the value from the latest reopen.
		mClanLevel = clanLevel;
		// The binder is set only on the first call; later calls only refresh the level and the
		// list.
		if (!isInitPool) {
			isInitPool = true;
			m_VPool.howToUseCellData(delegate (GameObject go, object data) {
				ClanShopModel item = (ClanShopModel)data;
				go.GetComponentInChildren<Text>().text = item.desc + " - " + Util.FormatThreeDot(item.price);
				Button button = go.GetComponent<Button>();
				button.onClick.RemoveAllListeners();
				button.onClick.AddListener(() => { onItemClick(item); });
			});
		}
		GGHttpRequest.getInstance().clan_shop();
	}

	void onItemClick(ClanShopModel item)
	{
		// Equal levels pass: an item needing level 3 can be bought when the clan is at level 3.
		if (item.clan_level > mClanLevel) {
			Toast.show("Liên minh phải đạt cấp độ " + item.clan_level, 1.5f);
			return;
		}
		PopupConfirm.showYourSelf("Bạn muốn mua " + item.desc + " với giá " + Util.FormatThreeDot(item.price) + "?", "Đồng ý", "Hủy", (data) => {
			GGHttpRequest.getInstance().clan_shop_buy(item.id);
		});
	}

	public void onClose()
	{
		Util.hideGo(gameObject);
	}

	public override void ProcessKEvent(int eventId, byte[] data)
	{
		base.ProcessKEvent(eventId, data);
		if (eventId == XConstant.CLAN_SHOP) {
			ListCommonVector list = GGHttpRequest.parse<ListCommonVector>(data);
			List<object> adapter = new List<object>();
			foreach (CommonVector cv in list.aVector) {
				ClanShopModel item = new ClanShopModel();
				item.id = (int)cv.aLong[0];
				item.price_type = (int)cv.aLong[1];
				item.price = (int)cv.aLong[2];
				item.clan_level = (int)cv.aLong[3];
				// Everything from index 4 on is reward data: [7, 1, 500, 3, r…] gives id 7, price
				// type 1, price 500 and level 3. Only the first parsed reward is kept.
				List<RewardModel> rewards = RewardModel.parseListReward(cv.aLong.GetRange(4, cv.aLong.Count - 4), true);
				if (rewards.Count > 0) {
					item.reward = rewards[0];
				}
				// An entry without strings gets an empty description.
				item.desc = cv.aString.Count > 0 ? cv.aString[0] : string.Empty;
				adapter.Add(item);
			}
			m_VPool.setAdapter(adapter, true);
		} else if (eventId == XConstant.CLAN_SHOP_BUY) {
			CommonVector cv = GGHttpRequest.parse<CommonVector>(data);
			PopupGif.ShowYourself(cv, false);
		}
	}

	public static GameObject ShowYourself(int clanLevel)
	{
		GameObject go = Util.createPrefabWithParent("Prefabs/ClanScene/PopupShopClan", Util.CanvasPopupPanel);
		go.GetComponent<PopupShopClan>().InitPopup(clanLevel);
		return go;
	}
}
