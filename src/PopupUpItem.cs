using UnityEngine;
using UnityEngine.UI;
using melrano;

/// <summary>
/// Item upgrade: the item with its level and point; the buttons raise it by 1 or 10 levels for
/// silver. Opened from a hero's equipment it also offers to change the item, and identify opens
/// the item's identification for that hero. The reply holds the new level and, when present, the
/// player's silver.
/// </summary>
public class PopupUpItem : GameStateListener
{
	[SerializeField]
	private Text m_TextName;
	[SerializeField]
	private Text m_TextLevel;
	[SerializeField]
	private Text m_TextPoint;
	[SerializeField]
	private Text m_TextSilver;
	[SerializeField]
	private Image m_ImgItem;
	[SerializeField]
	private Image m_ImgBorder;
	[SerializeField]
	private GameObject m_BtnChange;

	private ItemModel mItem;
	private int mHeroId;
	private OnPublicDataCallback onChangeCB;
	private OnPublicDataCallback onUpgradeCB;
	public System.Action upgradeSuccessCallback;

	void Start()
	{
		gameObject.GetComponent<TweenPopup>().onShow();
	}

	private void fillData(ItemModel item)
	{
		mItem = item;
		m_TextName.text = item.name;
		m_TextLevel.text = "Cấp " + item.level;
		m_TextPoint.text = item.point.ToString("0");
		m_TextSilver.text = Util.FormatThreeDot(item.silver);
		m_ImgItem.sprite = Util.getSpriteItem(item.resKey);
		m_ImgBorder.sprite = Util.getItemBorder(item.quality);
		m_BtnChange.SetActive(onChangeCB != null);
	}

	public void onUpgradeClick(int upLevel)
	{
		if (UserModel.getInstance().baseInfo.silver < mItem.silver) {
			Toast.show("Không đủ bạc", 1.5f);
			return;
		}
		GGHttpRequest.getInstance().ItemUpgrade(mItem.id, upLevel);
	}

	public void onChangeClick()
	{
		onClose();
		if (onChangeCB != null) {
			onChangeCB(mItem);
		}
	}

	public void onIdentifyClick()
	{
		PopupGiamDinhItem.showYourSelf(mHeroId, mItem);
	}

	public void onClose()
	{
		Destroy(gameObject);
	}

	public override void ProcessKEvent(int eventId, byte[] data)
	{
		base.ProcessKEvent(eventId, data);
		if (eventId == XConstant.ITEM_UPGRADE) {
			CommonVector cv = GGHttpRequest.parse<CommonVector>(data);
			mItem.level = (int)cv.aLong[0];
			mItem.updateSilver();
			if (cv.aLong.Count > 1) {
				UserModel.getInstance().baseInfo.silver = cv.aLong[1];
			}
			fillData(mItem);
			Toast.show("Nâng cấp thành công", 1.5f);
			if (upgradeSuccessCallback != null) {
				upgradeSuccessCallback();
			}
			if (onUpgradeCB != null) {
				onUpgradeCB(mItem);
			}
			// The guide's equip chain ends after an upgrade succeeds (GuideManager.guideEquipItemHero).
			GuideManager.getInstance().initGuideScene("UpgradeItemDone");
		}
	}

	public static GameObject showYourSelf(ItemModel item)
	{
		GameObject go = Util.createPrefabWithParent("Prefabs/Scene/Equip/PopupUpItem", Util.CanvasPopupPanel);
		go.GetComponent<PopupUpItem>().mHeroId = item.idHero;
		go.GetComponent<PopupUpItem>().fillData(item);
		return go;
	}

	/// <summary>
	/// From a hero's equipment: onChange replaces the item, onUpgrade follows each upgrade.
	/// </summary>
	public static GameObject showYourSelf(int heroId, ItemModel item, OnPublicDataCallback onChange, OnPublicDataCallback onUpgrade)
	{
		GameObject go = Util.createPrefabWithParent("Prefabs/Scene/Equip/PopupUpItem", Util.CanvasPopupPanel);
		PopupUpItem popup = go.GetComponent<PopupUpItem>();
		popup.mHeroId = heroId;
		popup.onChangeCB = onChange;
		popup.onUpgradeCB = onUpgrade;
		popup.fillData(item);
		return go;
	}
}
