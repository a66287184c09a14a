/*
 * One selectable cell for an item, kungfu or cophu. A fillData overload fills the labels and
 * records the instance id, database key, current hero and slot. onClick calls equipItem, which
 * uses onClickCB when set, and otherwise sends an equip request or passes the cophu to the upgrade
 * popup. Update refreshes expiry and stats for type 3 items.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// chọn trang bị
/// </summary>
public class StorageItemSelect : GameStateListener {
	/// <summary>
	/// Destroyed when a cophu is handed to the upgrade popup, closing the list.
	/// </summary>
	public Transform ParentObject{ get; set; }

	/// <summary>
	/// Instance id sent with equip requests and callbacks; itemId is the database key, equal to id
	/// for items and to resKey for kungfu and cophu.
	/// </summary>
	public int id;
	public int itemId;
	public int heroId;
	public int slotItem;

	public Text name;
	public Text heroName;
	public Image iconImage;
	public Image iconStart;
	public Image iconStart1;
	public Text labelStart;
	public Text labelStart1;
	public Text labelLevel;
	public Image border;
	public GameObject flowing;
	public int currentType;
	public OnPublicDataCallback onClickCB;
	public bool isCophuHeroPick = true;
	//kungfu, cop hu

	public bool isItemHeroPick = true;

	/// <summary>
	/// The stat label comes from advanceInfo, so a timed item shows its scaled value.
	/// </summary>
	public void fillData (ItemModel itemData ,int slot)
	{
		slotItem = slot;
		id = itemData.id;
		itemId = itemData.id;
		heroId = UserModel.getInstance ().getCurrentHero ().id;
		
		name.text = GGDataBase.getInstanse ().getItem(itemId).name; 
		if(itemData.idHero >0)
		{
			heroName.text = UserModel.getInstance().getHero(itemData.idHero).name+" đang dùng";
		}
		else
		{
			heroName.text = string.Empty;
		}
		iconStart.sprite = Util.getSpriteIconByType(itemData.pointType);
		advanceInfo(itemData);

		labelLevel.text = itemData.level.ToString (); 
		iconImage.sprite = Util.getSpriteItem(itemData.id);
		border.sprite = Util.getItemBorder(itemData.quality);
		Util.setFlowing (flowing, itemData);
	}

	public void fillData (KungFuModel itemData, int slot)
	{
		slotItem = slot;
		id = itemData.id;
		itemId = itemData.resKey;
		heroId = UserModel.getInstance ().getCurrentHero ().id;

		name.text = GGDataBase.getInstanse().getKungFu(itemId).name; 
		if(itemData.idHero >0)
		{
			heroName.text = UserModel.getInstance().getHero(itemData.idHero).name+" đang dùng";
		}
		else
		{
			heroName.text = string.Empty;
		}
		iconStart.sprite = Util.getSpriteIconByType(itemData.point_type);
		// Formatted with one decimal, so 12.34 shows "12.3%".
		labelStart.text = itemData.getCurrentPoint().ToString(".0")+"%";

		labelLevel.text = itemData.level.ToString (); 
		iconImage.sprite = Util.createSpriteKungfu (itemData.resKey);
		border.sprite = Util.getItemBorder(itemData.type);
	}

	public void fillData (CoPhuModel itemData, int slot)
	{
		
		slotItem = slot;
		id = itemData.id;
		itemId = itemData.resKey;
		heroId = UserModel.getInstance ().getCurrentHero ().id;

		name.text = GGDataBase.DB.getCophu(itemId).name; 
		if(itemData.idHero >0)
		{
			heroName.text = UserModel.getInstance().getHero(itemData.idHero).name+" đang dùng";
		}
		else
		{
			heroName.text = string.Empty;
		}
		iconStart1.gameObject.SetActive (true);
		// Point types are stored one higher than icon types, hence the -1. The level label is
		// hidden, and the border uses level + 1.
		iconStart.sprite = Util.getSpriteIconByType(itemData.point_type[0]-1);
		labelStart.text = itemData.point[0]+"%";

		iconStart1.sprite = Util.getSpriteIconByType(itemData.point_type[1]-1);
		labelStart1.text = itemData.point[1]+"%";

		labelLevel.text = itemData.level.ToString (); 
		Util.hideGo (labelLevel.gameObject);
		iconImage.sprite = Util.createSpriteCophu (itemData.resKey,itemData.level);
		border.sprite = Util.getItemBorder(itemData.level + 1);
	}

	public override void ProcessKEvent (int actionId, byte[] data)
	{
		base.ProcessKEvent (actionId, data);
	}

	/// <summary>
	/// Thực hiện mặc item
	/// </summary>
	public void equipItem() {
		// A set callback replaces all equip handling.
		if (onClickCB != null) {
			onClickCB (id);
			return;
		}
		if (currentType == 8) {
			// Inside KungFuScene nothing is sent.
			if (Game.Instance.netControl.isSameScene ("KungFuScene") ) {
				
			} else {
				GGHttpRequest.Http.sendEquipItem (currentType, heroId, id, slotItem);
			}
		}
		else if (currentType == 12) {
			if(isCophuHeroPick == true)
			{
				GGHttpRequest.Http.sendEquipItem (currentType, heroId, id, slotItem);
			} else {
				// Finds the upgrade popup by its clone name; the list is destroyed only if that
				// popup exists.
				GameObject popup2 = GameObject.Find ("PopupUpgradeCophu(Clone)");
				if (popup2 != null) {
					popup2.GetComponent<PopupUpgradeCophu> ().setCophu (id);
					Destroy (ParentObject.gameObject);
				}
			}
		}
		else
		{
			
		}
	}

	/// <summary>
	/// Gọi khi click item
	/// </summary>
	public void onClick() {
		//gọi phương thức để thay trang bị ở đây
		equipItem();
	}

	/// <summary>
	/// Cập nhật chỉ số item
	/// </summary>
	public void advanceInfo(ItemModel iM)
	{
		// A positive timeExp scales the point by effectActive percent; point 200 with effectActive
		// 50 shows "100".
		if(iM.timeExp > 0)
		{
			float newpoint = iM.point * (iM.effectActive/100.0f);
			labelStart.text = newpoint.ToString("0");
		}
		else
		{
			labelStart.text = iM.point.ToString ("0");
		}
	}

	void Update()
	{
		// Only type 3 cells re-read their item each frame, update its expiry when the timer check
		// passes for a non-hero pick, and redraw flowing and stats.
		if(currentType == 3)
		{
			ItemModel itemData = UserModel.getInstance().getItem(id);
			if(!isItemHeroPick && Timer.calculatingTimePass(itemData.timeExp.TimeNow) > 0 && itemData.timeExp > 0)
			{
				UserModel.getInstance().updateItemExpTime(itemData);
			}
			Util.setFlowing (flowing, itemData);
			advanceInfo(itemData);
		}
		return;

	}
}
