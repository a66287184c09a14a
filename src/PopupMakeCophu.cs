/*
 * Runs a workshop popup that turns one of nine material items into an amulet. The same index order
 * is used for the material icons, for the lstCophu rows and for indexMap and idMap. initData
 * selects the starting item, scrolls the list to it, fills the counts and wires the row callbacks.
 * make asks the server to craft, and the reply arrives through ProcessKEvent. While blockView is
 * true, help, closing with onClose and material clicks are ignored; make sets it when it sends a
 * request and the COPHU_MAKE reply clears it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using melrano;

public class PopupMakeCophu : GameStateListener
{
	public Image _2dsAmulet;
	public Image sAmuletBorder;
	public Text lAmuletName;
	public Text lAmuletDesc;
	public Text lAmuletLevel;

	public Image[] sType;
	public Text[] lType;

	public Image[] _2dsMaterial;

	public List<CophuItemScript> lstCophu;

	private OnPublicDataCallback onItemClickCallback;
	public GameObject  obj_Tranform;

	/// <summary>
	/// -1 means nothing is selected, and setCophu then leaves the preview unchanged.
	/// </summary>
	public int currentItemId = -1;

	public void clickClose ()
	{
		GameObject.Destroy (this.gameObject);
	}

	public void initData (int itemId)
	{
		//click vao vat pham ngoai canh
		currentItemId = itemId;
		setHighLight (indexMap (itemId));

		// The offset is 150 times the item's index, for example 34 maps to index 3 and gives 450,
		// so the chosen row is scrolled into view; unknown ids leave the position unchanged.
		if (itemId == 33) {
			obj_Tranform.gameObject.transform.localPosition = new Vector2 (0, 0);
		} else if (itemId == 36) {
			obj_Tranform.gameObject.transform.localPosition = new Vector2 (0, 150);
		} else if (itemId == 39) {
			obj_Tranform.gameObject.transform.localPosition = new Vector2 (0, 300);
		} else if (itemId == 34) {
			obj_Tranform.gameObject.transform.localPosition = new Vector2 (0, 450);
		} else if (itemId == 37) {
			obj_Tranform.gameObject.transform.localPosition = new Vector2 (0, 600);
		} else if (itemId == 40) {
			obj_Tranform.gameObject.transform.localPosition = new Vector2 (0, 750);
		} else if (itemId == 35) {
			obj_Tranform.gameObject.transform.localPosition = new Vector2 (0, 900);
		} else if (itemId == 38) {
			obj_Tranform.gameObject.transform.localPosition = new Vector2 (0, 1050);
		} else if (itemId == 41) {
			obj_Tranform.gameObject.transform.localPosition = new Vector2 (0, 1200);
		}

		// Slot i always shows item idMap(i), so the icon, the count and the greyed Hover overlay
		// follow the fixed mapping order.
		for (int i = 0; i < _2dsMaterial.Length; i ++) {
			ItemUseModel mi = UserModel.getInstance ().getItemUse (idMap (i));
			_2dsMaterial [i].sprite = Util.createSpriteItemUse (idMap (i));
			setMaterialQty (i, mi.count);
		}

		for (int i = 0; i < lstCophu.Count; i ++) {
			CophuItemScript temp = lstCophu [i];
			ItemUseModel mi = UserModel.getInstance ().getItemUse (idMap (i));
			if (idMap (i) == currentItemId) {
				temp.fillData (idMap (i), mi.count, true);
			} else {
				temp.fillData (idMap (i), mi.count, false);
			}

			// A row click only moves the selected state to the row whose id matches; the selected
			// id is left unchanged.
			temp.onAllClickCallback = (System.Object _data) => {
				int itemClickId = (int)_data;
				for (int index1 = 0; index1 < lstCophu.Count; index1 ++) {
					CophuItemScript tempItem = lstCophu [index1];
					if (itemClickId == idMap (index1)) {
						tempItem.updateData (true);
					} else {
						tempItem.updateData (false);
					}
				}
			};

			// The row's craft action also changes the selection, so make runs for the clicked
			// item.
			temp.onItemClickCallback = (System.Object _data) => {
				int itemClickId = (int)_data;
				currentItemId = itemClickId;
				make ();
			};

		}

		setCophu ();

		GetComponent<TweenPopup> ().onShow (null);
	}

	public void help ()
	{
		if (blockView) {
			return;
		}
		PopupHelp.showYourself ("CỔ PHÙ","-Soái Phù: tăng công và thủ.\n\n-Hộ Vệ Phù: tăng thủ và máu.\n\n-Nộ Huyết Phù: tăng máu và công.\n\n-% tăng chỉ số khi luyện phù là ngẫu nhiên, nguyên liệu càng cao cấp thì chỉ số càng lớn.\n\n-Phù cấp thấp có thể phân rã ra 1 nguyên liệu cấp cao hơn.\n\n-Tử kim thạch được tạo ra khi phân rã phù cao cấp và có thể dùng để cường hóa phù tăng % chỉ số. Ép thất bại có thể giảm % chỉ số. Dùng hỗ trợ sẽ tránh không bị giảm cấp khi thất bại.");
	}

	/// <summary>
	/// The required amount is the third long of cophu_config. With a count of 4 and a requirement
	/// of 5 only the toast appears; otherwise input is blocked until the reply arrives.
	/// </summary>
	public void make ()
	{
		ItemUseModel itemuse = UserModel.getInstance ().getItemUse (currentItemId);

		int maxCount = (int)UserModel.getInstance ().cophu_config.aLong [2];
		if (itemuse.count >= maxCount) {
			blockView = true;
			GGHttpRequest.getInstance ().CophuMake (currentItemId);
		} else {
			Toast.show("Không đủ " + maxCount + " nguyên liệu!", 1.5f);
		}
	}

	/// <summary>
	/// The border uses level + 1, so a level 0 amulet gets border 1.
	/// </summary>
	public void setCophu ()
	{
		if (currentItemId != -1) {
			int cophuId = Util.getCophuId (currentItemId);
			int cophuLvl = Util.getLvlCophu (currentItemId);
			_2dsAmulet.sprite = Util.createSpriteCophu (cophuId, cophuLvl);
			sAmuletBorder.sprite = Util.getItemBorder (Util.getLvlCophu (currentItemId) + 1);
			lAmuletName.text = Util.getNameCophu (cophuId);
			lAmuletDesc.text = "Cấp độ: " + Util.strLvlCophu (Util.getLvlCophu (currentItemId));
			lAmuletLevel.text = "" + Util.getLvlCophu (currentItemId);
			// getTypeCophu entries start at 1 while the icon lookup starts at 0, hence the minus
			// one. The percentages show "???" until a craft result sets them.
			sType [0].sprite = Util.getSpriteIconByType (Util.getTypeCophu (cophuId) [0] - 1);
			sType [1].sprite = Util.getSpriteIconByType (Util.getTypeCophu (cophuId) [1] - 1);

			setTypeTxt (-1, -1);

		}
	}

	/// <summary>
	/// Uses the hide tween, while clickClose destroys the popup at once and also ignores blockView.
	/// </summary>
	public void onClose ()
	{
		if (blockView) {
			return;
		}
		GetComponent<TweenPopup> ().onHide ();
	}

	public void onClickMaterial (int index)
	{
		if (blockView) {
			return;
		}
		currentItemId = idMap (index);
		setHighLight (index);
		setCophu ();
	}

	/// <summary>
	/// An index of -1 turns every highlight off.
	/// </summary>
	public void setHighLight (int index)
	{
		for (int i = 0; i < _2dsMaterial.Length; i ++) {
			GameObject obj_high = _2dsMaterial [i].transform.Find ("highlight").gameObject;

			if (index == i) {
				obj_high.SetActive (true);
			} else {
				obj_high.SetActive (false);
			}
		}
	}

	public void setHver (int index, bool isOn)
	{
		GameObject obj_high = _2dsMaterial [index].transform.Find ("Hover").gameObject;

		if (isOn) {
			obj_high.SetActive (true);
		} else {
			obj_high.SetActive (false);
		}
	}

	/// <summary>
	/// Counts of zero or below also turn on the Hover overlay to mark the slot as empty.
	/// </summary>
	public void setMaterialQty (int index, int qty)
	{
		GameObject obj = _2dsMaterial [index].transform.Find ("materialQty").gameObject;
		Text l = obj.GetComponent<Text> ();
		l.text = "" + qty;
		if (qty <= 0) {
			setHver (index, true);
		} else {
			setHver (index, false);
		}
	}


	/// <summary>
	/// Either value being -1 puts "???" in both labels.
	/// </summary>
	public void setTypeTxt (int point0, int point1)
	{
		if (point0 != -1 && point1 != -1) {
			lType [0].text = point0 + "%";
			lType [1].text = point1 + "%";
		} else {
			lType [0].text = "???";
			lType [1].text = "???";
		}

	}

	/// <summary>
	/// indexMap and idMap are inverses over the nine ids 33 to 41, ordered 33, 36, 39, 34, 37, 40,
	/// 35, 38, 41; anything else maps to -1.
	/// </summary>
	public int indexMap (int itemId)
	{
		switch (itemId) {
		case 33:
			return 0;
		case 36:
			return 1;
		case 39:
			return 2;
		case 34:
			return 3;
		case 37:
			return 4;
		case 40:
			return 5;
		case 35:
			return 6;
		case 38:
			return 7;
		case 41:
			return 8;
		}
		return -1;
	}

	public int idMap (int index)
	{
		switch (index) {
		case 0:
			return 33;
		case 1:
			return 36;
		case 2:
			return 39;
		case 3:
			return 34;
		case 4:
			return 37;
		case 5:
			return 40;
		case 6:
			return 35;
		case 7:
			return 38;
		case 8:
			return 41;
		}
		return -1;
	}


	/// <summary>
	/// The effect is created on first use under the amulet border and shown again later instead of
	/// being recreated.
	/// </summary>
	GameObject effectUpgrade;

	void ShowEffectUpgrade ()
	{
		if (effectUpgrade == null) {
			GameObject prefab = Util.createPrefab ("Prefabs/Effects/Upstock");
			GameObject obj =  GameObject.Instantiate (prefab) as GameObject;
			if (obj) {
				obj.transform.SetParent (sAmuletBorder.transform);
				obj.transform.localPosition = Vector2.zero;
				obj.transform.localScale = new Vector3 (2f, 2f, 1f);
				effectUpgrade = obj;
			}
		} else {
			Util.showGo (effectUpgrade);
		}	
	}

	/// <summary>
	/// Set by make before the request and cleared only by a COPHU_MAKE reply.
	/// </summary>
	bool blockView;
	public override void ProcessKEvent (int actionId, byte[] data)
	{
		base.ProcessKEvent (actionId, data);

		// The reply has eight longs in this order: max stars, amulet id, bonus XP, the two stat
		// percentages, the material id, the crafted item id and the owned count left.
		if (actionId == XConstant.COPHU_MAKE) {
			CommonVector common = GGHttpRequest.parse<CommonVector> (data);
			int starsmax = (int)common.aLong [0];
			int eqId = (int)common.aLong [1];
			int plusXp = (int)common.aLong [2];
			int point0 = (int)common.aLong [3];
			int point1 = (int)common.aLong [4];
			int idMaterial = (int)common.aLong [5];
			int idItem = (int)common.aLong [6];
			int itemSoHuu = (int)common.aLong [7];

			setTypeTxt (point0, point1);

			//update so luong trong da 
			setMaterialQty (indexMap (idItem), itemSoHuu);

			// The database amulet is shallow-copied before fillData, so the stored template entry
			// is not filled in place.
			CoPhuModel newCophu = GGDataBase.DB.getCophu (eqId).ShallowCopy ();
			newCophu.fillData (starsmax, plusXp, idMaterial, new List<int> () {point0, point1});

			UserModel.getInstance ().addCophu (newCophu);
			Toast.show ("Luyện chế phù thành công,hãy vào tab tướng để sử dụng!", 1.5f); 
			Popup_Ghep_Cophu.showYourSelf (idItem, point0, point1);
			ShowEffectUpgrade ();
		
			blockView = false;
			// The local model count is overwritten with the server's figure before the matching
			// row is redrawn.
			UserModel.getInstance ().getItemUse (idItem).count = itemSoHuu;
			CophuItemScript temp = lstCophu [indexMap (idItem)];
			ItemUseModel mi = UserModel.getInstance ().getItemUse (idItem);
			if (idItem == currentItemId) {
				temp.fillData (idItem, itemSoHuu, true);
			} else {
				temp.fillData (idItem, itemSoHuu, false);
			}

			// Any open ItemUseScene is refreshed so its list shows the new counts.
			ItemUseScene isc = GameObject.FindObjectOfType<ItemUseScene> ();
			if (isc != null) {
				isc.fillData (true);
			}
		}
	}

	// Use this for initialization
	void Start ()
	{
	}

	// Update is called once per frame
	void Update ()
	{
		
	}

	public static void ShowYourself (int idItem)
	{
		GameObject prefab = Util.createPrefab ("Prefabs/ItemUseScene/PopupMakeCophu");
		GameObject popup = GameObject.Instantiate (prefab) as GameObject;
		popup.transform.SetParent (Util.CanvasPopupPanel);

		popup.GetComponent<PopupMakeCophu> ().initData (idItem);
	}
}
