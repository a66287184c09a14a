/*
 * Popup that lists the user's gems (currentType 2), kungfu (8) or cophu (12) so one can be picked.
 * A ShowYourself variant instantiates the prefab and sets currentType, the ignore list and the
 * click callback before Start runs. Start wires the cell binding and prefab choice, restores the
 * hide-equipped checkbox, then calls getData. getData either asks the server for the list, whose
 * reply reaches ProcessKEvent and calls fillData, or calls fillData at once when the user model
 * marks the list as fully loaded. fillData filters, sorts and wraps the models and hands them to
 * scrollView; the dropdown and checkboxes rerun it.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using System.Linq;

/// <summary>
/// Hiển thị danh sách Gem
/// </summary>
public class PopupListGem : GameStateListener {
	public VerticalPoolGroup scrollView;

	/// <summary>
	/// Slot number handed to every cell's fillData.
	/// </summary>
	public int slotEquip;
	/// <summary>
	/// Selects which collection is shown; only 2, 8 and 12 produce any list.
	/// </summary>
	public int currentType;
	/// <summary>
	/// Copied onto cophu cells so their equipItem either equips on the hero or hands the cophu to
	/// the upgrade popup.
	/// </summary>
	public bool isCophuHeroPick = true;
	public Dropdown fillter;

	public Toggle checkBox;
	public Toggle checkbox_orderbyascending;
	/// <summary>
	/// Mirrors checkBox and is persisted in PlayerPrefs under "isHideEquipUsed"; when true, items
	/// with idHero &gt; 0 are left out.
	/// </summary>
	private bool isHideEquipUsed;
	/// <summary>
	/// Filter value passed to the list getters; -2 means no filtering, and fillterData sets the
	/// others from the dropdown caption.
	/// </summary>
	private int currentFill = -2;
	/// <summary>
	/// Last caption handled by fillterData, so a caption that has not changed does not reload.
	/// </summary>
	private string currentFills = "Tất cả";

	/// <summary>
	/// Ids of models left out of the list.
	/// </summary>
	private List<int> lstIgnoreId = new List<int>();

	/// <summary>
	/// When set, clicking a cell reports the model's id to this callback and closes the popup
	/// instead of the cell's own click handling.
	/// </summary>
	public OnPublicDataCallback onCellClickCB;
	/// <summary>
	/// Replaces the ignore list; null or an empty list leaves it cleared.
	/// </summary>
	public void setIgnoreId(List<int> lst)
	{
		lstIgnoreId.Clear ();
		if (lst == null || lst.Count <= 0)
			return;
		lstIgnoreId.AddRange (lst);
	}

	/// <summary>
	/// For each handled type, a list not yet fully loaded triggers a server request and the list is
	/// filled later from ProcessKEvent; otherwise fillData runs right away.
	/// </summary>
	void getData ()
	{
		if (currentType == 8) {
			if (UserModel.User.getAllKungfu == false) {
				GGHttpRequest.Http.getKungfuList ();
			} else {
				fillData ();
			}
		} else if (currentType == 12) {
			if (UserModel.User.getAllCophu == false) {
				GGHttpRequest.Http.getCophuList ();
			} else {
				fillData ();
			}
		} else if (currentType == 2) {
			if (UserModel.User.getAllGem == false) {
				GGHttpRequest.Http.getGemList ();
			} else {
				fillData ();
			}
		}
	}
	/// <summary>
	/// Same steps for every type: fetch from the user model with currentFill and the chosen order,
	/// drop ignored ids, drop equipped items when hiding is on, wrap each in ItemEquipModel and
	/// reset the scroll view's data.
	/// </summary>
	void fillData ()
	{
		if (currentType == 8) {
			currentType = 8;
			List<KungFuModel> lst = new List<KungFuModel> ();
			// Ascending toggle off sorts by level from highest to lowest; on sorts from lowest to
			// highest.
			if(checkbox_orderbyascending.isOn == false)
			{
				lst = getListKungfuByTypeClass (currentFill);
			} else {
				lst = getListKungfuByTypeClass (currentFill, 0, false);
			}
			List<object> listData = new List<object> ();
			for (int i = 0; i < lst.Count; i++) {
				// An item survives only if its id is not ignored and, when hiding is on, its
				// idHero is 0 or below.
				if (lstIgnoreId.Contains (lst [i].id) == false) {
					if (isHideEquipUsed) {
						if (lst [i].idHero <= 0) {
							ItemEquipModel mItem = new ItemEquipModel ();
							mItem.model = lst [i];
							listData.Add (mItem);
						}
					} else {
						ItemEquipModel mItem = new ItemEquipModel ();
						mItem.model = lst [i];
						listData.Add (mItem);
					}
				}
			}
			scrollView.setAdapter (listData, true);
		} 
		else if (currentType == 12) {
			currentType = 12;
			List<CoPhuModel> lst = new List<CoPhuModel>();
			if(checkbox_orderbyascending.isOn == false)
			{
				// Quality is passed as 0, so the -1 filter keeps only cophu whose level is 0.
				lst = getListCophuByTypeClass (currentFill, 0);
			} else {
				lst = getListCophuByTypeClass (currentFill, 0, false);
			}
			List<object> listData = new List<object> ();
			for (int i = 0; i < lst.Count; i++) {
				if (lstIgnoreId.Contains (lst [i].id) == false) {
					if (isHideEquipUsed) {
						if (lst [i].idHero <= 0) {
							ItemEquipModel mItem = new ItemEquipModel ();
							mItem.model = lst [i];
							listData.Add (mItem);
						}
					} else {
						ItemEquipModel mItem = new ItemEquipModel ();
						mItem.model = lst [i];
						listData.Add (mItem);
					}
				}
			}
			scrollView.setAdapter (listData, true);
		} 
		else if (currentType == 2) {
			List<GemModel> lst = new List<GemModel> ();
			if(checkbox_orderbyascending.isOn == false)
			{
				lst = getListGemByTypeClass (currentFill);
			} else {
				lst = getListGemByTypeClass (currentFill, false);
			}
			List<object> listData = new List<object> ();
			for (int i = 0; i < lst.Count; i++) {
				if (lstIgnoreId.Contains (lst [i].id) == false) {
					if (isHideEquipUsed) {
						if (lst [i].idHero <= 0) {
							ItemEquipModel mItem = new ItemEquipModel ();
							mItem.model = lst [i];
							listData.Add (mItem);
						}
					} else {
						ItemEquipModel mItem = new ItemEquipModel ();
						mItem.model = lst [i];
						listData.Add (mItem);
					}
				}
			}
			scrollView.setAdapter (listData, true);
		}

	 
	}


	#region Xử lý lấy thông tin từ server trả về
	/// <summary>
	/// A list reply refills only when it matches currentType, so a reply for another kind does not
	/// redraw this popup.
	/// </summary>
	public override void ProcessKEvent (int eventId, byte[] data)
	{
		base.ProcessKEvent (eventId, data);
		if (eventId == XConstant.KUNGFU_LIST)
		{
			if (currentType == 8) {
				fillData ();
			}
		}
		else if (eventId == XConstant.COPHU_LIST)
		{
			if (currentType == 12) {
				fillData ();
			}
		}
		else if (eventId == XConstant.GEM_LIST)
		{
			if (currentType == 2) {
				fillData ();
			}
		}
	}

	#endregion



	// Use this for initialization
	void Start () {
		// Binds each cell by the model's runtime type: gems get EquipGem with the popup GameObject
		// as parent, kungfu and cophu get StorageItemSelect with the popup Transform and a
		// currentType that steers equipItem.
		scrollView.howToUseCellData (delegate(GameObject go, object data) {
			ItemEquipModel mItem = (ItemEquipModel)data;
			if (mItem.model is GemModel) {
				EquipGem gd = go.GetComponent<EquipGem> ();
				gd.ParentObject = this.gameObject;
				gd.fillData ((GemModel)mItem.model, slotEquip);
				if (onCellClickCB != null) {
					gd.onClickCB = delegate(object data1) {
						onCellClickCB (mItem.model.id);
						close();
					};
				}
			} else if (mItem.model is KungFuModel) {
				StorageItemSelect gd = go.GetComponent <StorageItemSelect>();
				gd.ParentObject = this.transform;
				gd.currentType = 8;
				gd.fillData ((KungFuModel)mItem.model, slotEquip);
				if (onCellClickCB != null) {
					gd.onClickCB = delegate(object data1) {
						onCellClickCB (mItem.model.id);
						close();
					};
				}
			} else if (mItem.model is CoPhuModel) {

				StorageItemSelect gd = go.GetComponent <StorageItemSelect>();
				gd.ParentObject = this.transform;
				gd.currentType = 12;
				gd.fillData ((CoPhuModel)mItem.model, slotEquip);
				// Set after fillData; the flag is only read later when the cell is clicked.
				gd.isCophuHeroPick = isCophuHeroPick;
				if (onCellClickCB != null) {
					gd.onClickCB = delegate(object data1) {
						onCellClickCB (mItem.model.id);
						close();
					};
				}
			}
		});
		// Gems use prefab 0 and every other model uses prefab 1.
		scrollView.howToUseCellPrefab (delegate(int index) {
			ItemEquipModel mItem = (ItemEquipModel)scrollView.getCellData(index);
			if(mItem.model is GemModel)
			{
				return scrollView.getCellPrefab(0);
			}
			return scrollView.getCellPrefab(1);
		});
		// The checkbox state must be restored before getData, because fillData reads
		// isHideEquipUsed.
		SetDefaultCheckBox ();
		getData ();
		GetComponent<TweenPopup> ().onShow (null, null);
	}

	private void SetDefaultCheckBox()
	{
		// Any stored value above 0 means hide; the default 0 shows all items.
		isHideEquipUsed = (PlayerPrefs.GetInt ("isHideEquipUsed", 0) > 0) ? true : false;
		if (isHideEquipUsed == true) {
			checkBox.isOn = true;
		} else {
			checkBox.isOn =false;
		}
	}

	/// <summary>
	/// Saves the new state and refills from the cached lists without asking the server.
	/// </summary>
	public void CheckBoxEvent() {
		if (checkBox.isOn == true) {
			isHideEquipUsed = true;
		} else {
			isHideEquipUsed = false;
		}


		PlayerPrefs.SetInt ("isHideEquipUsed", (isHideEquipUsed) ? 1 : 0);

		fillData ();
	}

	public void close ()
	{
		GetComponent<TweenPopup> ().onHide (null, null);
	}

	// Update is called once per frame
	void Update () {
	
	}
	#region number


	/// <summary>
	/// Reads UserModel dataGem; -2 keeps every gem, any other value keeps gems whose point_type
	/// equals it, and the order defaults to level descending.
	/// </summary>
	public static List<GemModel> getListGemByTypeClass (int type = -2, bool orderDescendingByLevel = true)
	{
		List<GemModel> lst = new List<GemModel> ();
		if (type == -2) //tat ca
		{
			lst.AddRange (UserModel.User.dataGem.Values);
		} else {
			foreach (KeyValuePair<int, GemModel> pair in UserModel.User.dataGem) {
				GemModel value = pair.Value;
				if (value.point_type == type) {
					lst.Add (value);
				}
			}
		}
		if (orderDescendingByLevel) {
			List<GemModel> orderedLst1 = lst.OrderByDescending (o => o.level).ToList();
			return orderedLst1;
		} else {
			List<GemModel> orderedLst2 = lst.OrderBy (o => o.level).ToList();
			return orderedLst2;
		}
	}

	/// <summary>
	/// Gets the list kungfu by type class.
	/// Lấy danh sách kungfu theo type ngũ hành và sắp xếp theo level hay không
	/// </summary>
	/// <returns>The list kungfu by type class.</returns>
	/// <param name="type">type ngũ hành. -2: tất cả, -1: lọc theo chất lượng</param>
	/// <param name="orderDescendingByLevel">If set to <c>true</c> order descending by level.</param>
	public static List<KungFuModel> getListKungfuByTypeClass (int type = -2, int quality = 0, bool orderDescendingByLevel = true)
	{
		// A point_type match is tried first, so with type -1 an item is also kept when its type
		// equals quality; for example type -1 and quality 0 keeps kungfu of type 0.
		List<KungFuModel> lst = new List<KungFuModel> ();
		if (type == -2) //tat ca
		{
			lst.AddRange (UserModel.User.dataKungfu.Values);
		} else {
			foreach (KeyValuePair<int, KungFuModel> pair in UserModel.User.dataKungfu) {
				KungFuModel value = pair.Value;
				if (value.point_type == type) {
					lst.Add (value);
				} else if (type == -1 && value.type == quality) {
					lst.Add (value);
				}

			}
		}
		if (orderDescendingByLevel) {
			List<KungFuModel> orderedLst1 = lst.OrderByDescending (o => o.level).ToList();
			return orderedLst1;
		} else {
			List<KungFuModel> orderedLst2 = lst.OrderBy (o => o.level).ToList();
			return orderedLst2;
		}

	}

	/// <summary>
	/// Gets the list cophu by type class.
	/// </summary>
	/// <returns>The list cophu by type class.</returns>
	/// <param name="type">Type.</param>
	/// <param name="orderDescendingByLevel">If set to <c>true</c> order descending by level.</param>
	/// <param name="quality">Quality.</param>
	public static List<CoPhuModel> getListCophuByTypeClass (int type, int quality, bool orderDescendingByLevel = true)
	{
		// Cophu point types are stored one higher than the filter value and indices 0 and 1 are
		// both read, so point_type {1,4} matches filter 0 or 3; with type -1 the level is compared
		// to quality.
		List<CoPhuModel> lst = new List<CoPhuModel> ();
		if (type == -2) //tat ca
		{
			foreach (KeyValuePair<int, CoPhuModel> pair in UserModel.User.dataCophu) {
				CoPhuModel value = pair.Value;
				lst.Add(value);
			}
		} else {
			foreach (KeyValuePair<int, CoPhuModel> pair in UserModel.User.dataCophu) {
				CoPhuModel value = pair.Value;
				int type1 = value.point_type [0];
				int type2 = value.point_type [1];
				if (type1 - 1 == type || type2 - 1 == type) {
					lst.Add (value);
				} else if (type == -1 && value.level == quality) {
					lst.Add (value);
				}


			}
		}
		if (orderDescendingByLevel) {
			List<CoPhuModel> orderedLst1 = lst.OrderByDescending (o => o.level).ToList();
			return orderedLst1;
		} else {
			List<CoPhuModel> orderedLst2 = lst.OrderBy (o => o.level).ToList();
			return orderedLst2;
		}
	}

	#endregion

	/// <summary>
	/// fillter ten nut roi gan vao
	/// </summary>
	public void fillterData() {

		// Maps the dropdown caption to a filter value. An unknown caption leaves currentFill as it
		// was but still reloads.
		string text = fillter.captionText.text;

		if (text.Equals (currentFills) == false) {
			currentFills = text;

			if (text.Equals ("Tất cả")) {
				currentFill = -2;
			}
			else if (text.Equals ("Tấn công")) {
				currentFill = 0;
			}
			else if (text.Equals ("Phòng thủ")) {
				currentFill = 1;
			}
			else if (text.Equals ("Sinh lực")) {
				currentFill = 2;
			}
			else if (text.Equals ("Nộ khí")) {
				currentFill = 7;
			}
			else if (text.Equals ("Chính xác")) {
				currentFill = 5;
			}
			else if (text.Equals ("Phòng bạo")) {
				currentFill = 4;
			}
			else if (text.Equals ("Né tránh")) {
				currentFill = 6;
			}
			else if (text.Equals ("Chí mạng")) {
				currentFill = 3;
			}
			// May send a new server request when the list for currentType is not fully loaded.
			getData();
		}
	}

	/// <summary>
	/// Instantiates the prefab under the popup canvas and sets type and cophu mode before Start
	/// runs. No ignore list or callback is set, so cells use their own click handling.
	/// </summary>
	public static GameObject ShowYourself(int currType, bool isCophuHeroPick = false) {
		GameObject loadpopupcreate = Instantiate (Util.createPrefab ("Prefabs/EquipScene/PopupListGem")) as GameObject;
		loadpopupcreate.transform.SetParent (Util.CanvasPopupPanel);
		loadpopupcreate.GetComponent<PopupListGem> ().currentType = currType;
		loadpopupcreate.GetComponent<PopupListGem> ().isCophuHeroPick = isCophuHeroPick;
		return loadpopupcreate;
	}
		
	/// <summary>
	/// Forces cophu mode off and passes the ignore ids and click callback, which setIgnoreId and
	/// the cell binding use later.
	/// </summary>
	public static GameObject ShowYourSelf (int creatorType, List<int> ignoreId = null, OnPublicDataCallback onCellClickCallback = null)
	{
		GameObject loadpopupcreate = Util.createPrefabWithParent ("Prefabs/EquipScene/PopupListGem", Util.CanvasPopupPanel);
		PopupListGem popupScript = loadpopupcreate.GetComponent<PopupListGem> ();
		popupScript.currentType = creatorType;
		popupScript.isCophuHeroPick = false;
		popupScript.setIgnoreId (ignoreId);
		popupScript.onCellClickCB = onCellClickCallback;
		return loadpopupcreate;
	}

	/// <summary>
	/// Wraps a Creator so models of every type share one object list and the cell binding can read
	/// its id.
	/// </summary>
	private class ItemEquipModel {
		public Creator model;
	}

}
