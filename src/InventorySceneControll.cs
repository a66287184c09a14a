/*
 * Inventory screen controller that shows the player's items, gems, kung fu and cophu in one pooled
 * grid, split into tabs, and lets items be sold in bulk or cophu broken down. Tab clicks and
 * swipes both end in TabOnClick, which records the tab as currentClass and calls resetData.
 * resetData picks a fillData overload, or asks the server for a list when none is cached. Server
 * replies arrive in ProcessKEvent, which updates UserModel and calls resetData again. currentMode
 * is static and shared with every ItemInventory cell, which reads it to show either its info or
 * its sell checkbox.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using melrano;
using UnityEngine.UI;
using UnityEngine;

public class InventorySceneControll : GameStateListener {
     
 

    /// <summary>
    /// Mode values compared by ItemInventory.changeMode; currentMode is static, so a new scene
    /// instance inherits it until Start sets it back to MODE_INFO.
    /// </summary>
    public static int MODE_INFO = 0;
    public static int MODE_SELL = 1;
    public static int currentMode = MODE_INFO;

	public GridPoolGroup viewListItem;
    public Transform tabGroup;
    public Dropdown fillter;
    public GameObject groupSell;

    public Text labelSelected;

    /// <summary>
    /// ItemModels shown on an item tab; BuyOnClick, CheckAllClick and resetSell read their isSell
    /// flags. Only the ItemModel overload of fillData assigns this field.
    /// </summary>
    private List<ItemModel> listDisplay = new List<ItemModel>();
    /// <summary>
    /// Ids sent in the last sell request, kept until the ITEM_SELL reply so those items can be
    /// removed from UserModel.
    /// </summary>
    private List<int> listSell = new List<int>();

    /// <summary>
    /// Wraps any model so the grid adapter gets one element type; the cell binder in Start branches
    /// on the wrapped model's runtime type.
    /// </summary>
    private class ItemInventoryModel{
        public AModel model ;
    }

    /// <summary>
    /// Static, so reopening the scene calls TabOnClick(currTab) in Start and returns to the last
    /// tab.
    /// </summary>
    public static int currTab;
    private bool checkAll = false;

    /// <summary>
    /// Copied from currTab. resetData reads 4, 5 and 6 as gem, kung fu and cophu; any other value
    /// loads items by class.
    /// </summary>
    private int currentClass = 1;
    /// <summary>
    /// -2 is the value set by the default filter caption, and changeMode restores it on entering
    /// sell mode.
    /// </summary>
    private int currentFill = -2;
    private string currentFills = "Tất cả";
    private int currentQuality = 0;

    public struct teststruct
    {
        public int tmp;
        public teststruct(int val)
        {
            tmp = val;

        }
    }

    public static int maxTab = 6;

    private void TabOnClick(System.Object obj)
    {
        TabOnClick(obj, true);
    }


    /// <summary>
    /// Shared entry point for tab clicks, swipes (through Update) and upgrade reloads. It lights
    /// the chosen tab, syncs SwipeDetector to the tab's index in adapter, reloads the grid and
    /// slides the tab strip.
    /// </summary>
    private void TabOnClick(System.Object obj, bool scrollToFirst)
    {
        currTab = (int)obj;

        foreach (Transform child in tabGroup)
        {
            TabScript tabScript = child.GetComponent<TabScript>();
            if (tabScript.tabId == currTab)
            {
                tabScript.turnOn();
            }
            else
            {
                tabScript.turnOff();
            }
        }
        // adapter order is the swipe order; tabId may differ from the index, so the index is
        // searched for. If no tab matches, the previous index is kept.
        for (int i = 0; i < adapter.Count; i++)
        {
            TabScript tabScript = adapter[i];
            if (tabScript.tabId == currTab)
            {
                tabIndexListDragNow = i;
            }
        }
        SwipeDetector.maxTab = InventorySceneControll.maxTab;
        SwipeDetector.idTab = tabIndexListDragNow;
        // Writing idTab here keeps Update from seeing a mismatch and calling TabOnClick again on
        // the next frame.
        tabIndexListNow = tabIndexListDragNow;
        currentClass = currTab;

        // Tabs 4 and up can't be sold. changeMode(MODE_INFO) calls resetData itself, so only the
        // other branch calls it directly.
        if (currTab >= 4 && currentMode == MODE_SELL)
        {
            resetSell();
            changeMode(MODE_INFO);
        }
        else
        {
            resetSell();
            resetData(scrollToFirst);
        }
        if (scrollToFirst)
        {
            viewListItem.scrollToFirst();
        }

        // Each tab is 150 units wide: index 2 moves the strip to x = -300 with y unchanged.
        float heightTab = tabGroup.transform.localPosition.y;
        tabGroup.transform.localPosition = new Vector2(-tabIndexListDragNow * 150, heightTab);
    }

    public List<TabScript> adapter;

	/// <summary>
	/// Subscribes every tab to TabOnClick and installs the grid cell binder. The binder must be in
	/// place before the first TabOnClick fills the grid.
	/// </summary>
	void Start() {
        currentMode = MODE_INFO;
        foreach (Transform child in tabGroup)
        {
            TabScript tabScript = child.GetComponent<TabScript>();
            tabScript.onClickCallback(new OnPublicDataCallback(TabOnClick));
        }

		viewListItem.howToUseCellData (delegate(GameObject go, System.Object data) {
			                ItemInventory itemOption = go.GetComponent<ItemInventory>();
                            // Reloads the current tab without scrolling, so the list stays at the
                            // upgraded item.
                            itemOption.m_UpgradeSuccessCallback = () =>
                                {
                                    Debug.Log("------ upgrade done - need reload list");
                                    TabOnClick(currTab, false);
                                };
			                ItemInventoryModel model = (ItemInventoryModel)data;

			                if(model.model is ItemModel){
				                itemOption.setData((ItemModel)model.model);
				                itemOption.changeMode(currentMode);
			                }else if(model.model is GemModel){
				                itemOption.setData((GemModel)model.model);
				                itemOption.changeMode(currentMode);
			                }else if(model.model is KungFuModel){
				                itemOption.setData((KungFuModel)model.model);
				                itemOption.changeMode(currentMode);
			                }else if(model.model is CoPhuModel){
				                itemOption.setData((CoPhuModel)model.model);
				                itemOption.changeMode(currentMode);
			                }
		                });
        TabOnClick(currTab);
	}

    public static int tabDragnow;
    public static int tabIndexListNow;
    public static int tabIndexListDragNow;

	/// <summary>
	/// Follows swipes: SwipeDetector.idTab is an index into adapter, mapped to a tabId. Any
	/// exception in that lookup, for example an index outside adapter, is swallowed for that frame.
	/// </summary>
	void Update(){
        try
        {
            tabIndexListDragNow = SwipeDetector.idTab;
            TabScript tabScript = adapter[tabIndexListDragNow];
            tabDragnow = tabScript.tabId;
            if (tabDragnow != currTab)
            {
                TabOnClick(tabDragnow);
            }
        }
        catch
        {
        }
        // GetComponentInChildren returns the CanvasPopup object's own Transform first, so this
        // counts its direct children; swiping is enabled only when no popup is open.
        GameObject gClick1 = GameObject.Find("CanvasPopup");
        Transform trClick1 = gClick1.GetComponentInChildren<Transform>();
        int cClick1 = trClick1.childCount;
        if (cClick1 == 0)
        {
            SwipeDetector.isCheckPopup = true;
        }
        else
        {
            SwipeDetector.isCheckPopup = false;
        }
	}




	/// <summary>
	/// The first press only enters sell mode. A second press sends the ids of the checked items,
	/// and the server reply is handled under ITEM_SELL. Nothing is sent when none are checked.
	/// </summary>
	public void BuyOnClick(){
        if (currentMode == MODE_INFO)
        {
            changeMode(MODE_SELL);
		}else if(currentMode == MODE_SELL){
			listSell.Clear();
			for(int i = 0; i < listDisplay.Count; i++){
				if(listDisplay[i].isSell){
					listSell.Add(listDisplay[i].id);
				}
			}
			Debug.Log("sell>>>"+listSell.Count);
			if(listSell.Count > 0)
				GGHttpRequest.Http.ItemSell (listSell.ToArray ());
		}
	}

	/// <summary>
	/// Flips select-all for both the models and the cells. GetComponentsInChildren skips inactive
	/// objects by default, so pooled cells that are hidden keep their old toggle until they are
	/// bound again.
	/// </summary>
	public void CheckAllClick(){
		checkAll = !checkAll;

		if(checkAll){
			labelSelected.text = "Bỏ chọn";
		}else{
			labelSelected.text = "Chọn tất";
		}

		for(int i = 0; i < listDisplay.Count; i++)
			listDisplay[i].isSell = checkAll;

		ItemInventory[] items = viewListItem.GetComponentsInChildren<ItemInventory> ();

		for (int i = 0; i < items.Length; i++) {
			items[i].setSelected(checkAll);
		}
	}

	public void BackClick(){
		changeMode (MODE_INFO);
		checkAll = false;
	}




	/// <summary>
	/// Cophu, gem and kung fu lists are shown sorted by level, highest first, and are never
	/// filtered by sell mode.
	/// </summary>
	public void fillData(List<CoPhuModel> listCophu){
		List<System.Object> datas = new List<System.Object> ();
		// This local hides the listDisplay field, so the field keeps the last item list while
		// gems, kung fu or cophu are shown.
		List<CoPhuModel> listDisplay = new List<CoPhuModel> ();
		listDisplay = listCophu.OrderByDescending (obj => obj.level).ToList();

		
		for(int i = 0; i < listDisplay.Count; i++){
			ItemInventoryModel model = new ItemInventoryModel();
			model.model = listDisplay[i];
			datas.Add (model);
		}
		viewListItem.setAdapter (datas);
	}

	public void fillData(List<GemModel> listGem){
		List<System.Object> datas = new List<System.Object> ();
		List<GemModel> listDisplay = new List<GemModel> ();
		listDisplay = listGem.OrderByDescending (obj => obj.level).ToList();
		
		for(int i = 0; i < listDisplay.Count; i++){
			ItemInventoryModel model = new ItemInventoryModel();
			model.model = listDisplay[i];
			datas.Add (model);
		}
		viewListItem.setAdapter (datas);
	}

	public void fillData(List<KungFuModel> listKungfu){
		List<System.Object> datas = new List<System.Object> ();
		List<KungFuModel> listDisplay = new List<KungFuModel> ();
		listDisplay = listKungfu.OrderByDescending (obj => obj.level).ToList();
		
		for(int i = 0; i < listDisplay.Count; i++){
			ItemInventoryModel model = new ItemInventoryModel();
			model.model = listDisplay[i];
			datas.Add (model);
		}
		viewListItem.setAdapter (datas);
	}
	
	/// <summary>
	/// Items keep the order the caller passes. In sell mode every item's isSell is cleared, and
	/// only items with idHero &lt;= 0 are listed. For example, items with idHero 0, 3 and -1 list
	/// the first and third.
	/// </summary>
	public void fillData(List<ItemModel> listItem, bool scrollToFirst = true){
		listDisplay = new List<ItemModel> ();
        for (int i = 0; i < listItem.Count; i++)
        {
            if (currentMode == MODE_SELL)
            {
                listItem[i].isSell = false;
                if (listItem[i].idHero <= 0)
                {
                    listDisplay.Add(listItem[i]);
                }
            }
            else
            {
                listDisplay.Add(listItem[i]);
            }
		}
		List<System.Object> datas = new List<System.Object> ();
		
		for(int i = 0; i < listDisplay.Count; i++){
			ItemInventoryModel model = new ItemInventoryModel();
			model.model = listDisplay[i];
			datas.Add (model);
		}
		viewListItem.setAdapter (datas, scrollToFirst);
	}

    /// <summary>
    /// Refuses sell mode on tabs 4–6 with a toast and leaves everything unchanged. Otherwise it
    /// swaps the filter dropdown and the sell bar and reloads the grid in the new mode.
    /// </summary>
    public void changeMode(int mode)
    {
        if (mode == MODE_SELL)
        {
            if (currentClass == 4 || currentClass == 5 || currentClass == 6)
            {
                Toast.show("Không thể bán vật phẩm này", 1.5f);
                return;
            }

        }
		currentMode = mode;
        if (currentMode == MODE_INFO)
        {
            Util.showGo(fillter.gameObject);
            Util.hideGo(groupSell);
			resetSell();

        }
        else if (currentMode == MODE_SELL)
        {
            Util.hideGo(fillter.gameObject);
            Util.showGo(groupSell);
            // Sell mode ignores the filter. currentFills keeps the old caption, so choosing that
            // same caption later is treated as no change by fillterData.
            currentFill = -2;
        }
		resetData();
    }

    /// <summary>
    /// Asks for confirmation first; only the accept button sends the request, and the result comes
    /// back as COPHU_PHANRA.
    /// </summary>
    public void phanraCophu(int id)
    {
        PopupConfirm.showYourSelf("Phân rã sẽ làm bạn mất Cổ phù này, nhưng bạn sẽ thu được nguyên liệu cấp cao hơn. Bạn có chắc chắn không?", "Đồng ý", "Hủy", new OnPublicDataCallback(
            (a) =>
            {
                sendPhanraCophu(id);
            }), null, null);
    }

    /// <summary>
    /// Takes an object so it can serve as a data callback; the argument must be a boxed int.
    /// </summary>
    public void sendPhanraCophu(System.Object data)
    {
        int cophuId = (int)data;
        GGHttpRequest.Http.CophuPhanra(cophuId);
    }

	/// <summary>
	/// Clears select-all on the item models and on the active cells, and puts the select-all label
	/// back to its unchecked text.
	/// </summary>
	public void resetSell(){
		checkAll = false;
		for(int i = 0; i < listDisplay.Count; i++)
			listDisplay[i].isSell = checkAll;

		ItemInventory[] items = viewListItem.GetComponentsInChildren<ItemInventory> ();
		
		for (int i = 0; i < items.Length; i++) {
			items[i].setSelected(checkAll);
		}

		labelSelected.text = "Chọn tất";
	}
	
	/// <summary>
	/// Lists are cached in UserModel behind getAll flags. When a flag is unset, only a request is
	/// sent, and the matching list event in ProcessKEvent calls resetData again.
	/// </summary>
	public void resetData(bool scrollToFirst = true){
        if (currentClass == 4)
        {
            if (UserModel.getInstance().getAllGem)
            {
                List<GemModel> l1 = PopupListGem.getListGemByTypeClass(currentFill, true);
                fillData(l1);
            }
            else
            {
                GGHttpRequest.Http.getGemList();
            }
        }
        else if (currentClass == 5)
        {
            if (UserModel.getInstance().getAllKungfu)
            {
                List<KungFuModel> listKungFu = PopupListGem.getListKungfuByTypeClass(currentFill, currentQuality, true);
                fillData(listKungFu);
            }
            else
            {
                GGHttpRequest.Http.getKungfuList();
            }
        }
        else if (currentClass == 6)
        {
            if (UserModel.getInstance().getAllCophu)
            {
                List<CoPhuModel> l = PopupListGem.getListCophuByTypeClass(currentFill, currentQuality, true);
                fillData(l);
            }
            else
            {
                Debug.Log("AAAAAAA");
                GGHttpRequest.Http.getCophuList();
            }
        }
        else
        {
            // Item cells get the mode pushed explicitly. The other kinds get it through the binder
            // in Start when each cell is bound.
            fillData(PopupListItem.getListItemByClassType(currentClass, currentFill, currentQuality), scrollToFirst);
            ItemInventory[] items = viewListItem.GetComponentsInChildren<ItemInventory>();

            for (int i = 0; i < items.Length; i++)
            {
                items[i].changeMode(currentMode);
            }
        }
    }

    /// <summary>
    /// Called when the dropdown changes. It maps the caption to the numbers currentFill and
    /// currentQuality, and does nothing if the caption equals the last one handled.
    /// </summary>
    public void fillterData()
    {
        string value = fillter.captionText.text;
        if (!value.Equals(currentFills))
        {
            currentFills = value;
            if (value.Equals("Tất cả"))
            {
                currentFill = -2;
            }
            else if (value.Equals("Tấn công"))
            {
                currentFill = 0;
            }
            else if (value.Equals("Phòng thủ"))
            {
                currentFill = 1;
            }
            else if (value.Equals("Sinh lực"))
            {
                currentFill = 2;
            }
            else if (value.Equals("Nộ khí"))
            {
                currentFill = 7;
            }
            else if (value.Equals("Chính xác"))
            {
                currentFill = 5;
            }
            else if (value.Equals("Phòng bạo"))
            {
                currentFill = 4;
            }
            else if (value.Equals("Né tránh"))
            {
                currentFill = 6;
            }
            else if (value.Equals("Chí mạng"))
            {
                currentFill = 3;
            }
            else if (value.Equals("T.bị Tím"))
            {
                // Only these two captions set currentQuality; every other caption leaves it at its
                // last value.
                currentFill = -1;
                currentQuality = 4;
            }
            else if (value.Equals("T.bị Hoàng Kim"))
            {
                currentFill = -1;
                currentQuality = 5;
            }
            resetData();
            viewListItem.scrollToFirst();
        }
    }


    /// <summary>
    /// Handles the server replies for requests sent from this screen. Each branch updates UserModel
    /// and most of them reload the grid.
    /// </summary>
    public override void ProcessKEvent(int eventId, byte[] data)
    {
        base.ProcessKEvent(eventId, data);

        if (XConstant.ITEM_SELL == eventId)
        {
            CommonVector cv = GGHttpRequest.parse<CommonVector>(data);

            // The gain is the new total minus the old one: 1000 before and 1600 returned shows
            // 600.
            long ex = cv.aLong[0] - UserModel.User.baseInfo.silver;
            UserModel.User.baseInfo.silver = cv.aLong[0];

            PopupConfirm.showYourSelf("Bán đồ thành công.\nBạn nhận được "+ex, "Đóng", string.Empty, null, null, null, null);

            // Uses the ids saved by BuyOnClick, since the reply carries only the new silver total.
            for (int i = 0; i < listSell.Count; i++) {
                UserModel.getInstance().removeItem(listSell[i]);
            }
			resetData();
        }

		else if (XConstant.GEM_LIST == eventId)
        {
			resetData();
        }

		else if (XConstant.KUNGFU_LIST == eventId)
        {
            resetData();
        }

		else if (XConstant.COPHU_LIST == eventId)
        {
			resetData();
        }

        else if (eventId == XConstant.COPHU_PHANRA)
        {
            Toast.show("Phân rã thành công!", 1.5f);
            CommonVector mResultLogin = GGHttpRequest.parse<CommonVector>(data);
            // The reply holds three values: the id of the cophu broken down, the item type
            // received and its new count.
            int idphanra = (int)mResultLogin.aLong[0];
            int typeReceive = (int)mResultLogin.aLong[1];
            int numReceive = (int)mResultLogin.aLong[2];

            Debug.Log("ITEM: "+typeReceive);
            // Clears the cached-items flag so the item list is loaded again later.
            UserModel.getInstance().getAllItemUse = false;

            UserModel.getInstance().getItemUse(typeReceive).count = numReceive;

            UserModel.getInstance().removeCophu(idphanra);
            resetData();
        }

        else if (eventId == XConstant.SELL_ITEM_PRICE)
        {
            CommonVector mResultLogin = GGHttpRequest.parse<CommonVector>(data);

            List<PriceItemModel> temp = new List<PriceItemModel>();
            // The values come in id/price pairs: [12, 500, 15, 800] gives item 12 at 500 and item
            // 15 at 800.
            for (int i = 0; i < mResultLogin.aLong.Count; i += 2)
            {
                PriceItemModel item = new PriceItemModel();
                item.id = (int)mResultLogin.aLong[i];
                item.silverSell = mResultLogin.aLong[i + 1];
                temp.Add(item);
            }

            // Copies each received price onto the user's item with the matching id. Items missing
            // from the reply keep their old price.
            foreach (KeyValuePair<int, ItemModel> item in UserModel.User.dataItem)
            {
                ItemModel _model = item.Value;
                for (int j = 0; j < temp.Count; j++)
                {
                    if (_model.id == temp[j].id)
                    {
                        _model.silverSell = temp[j].silverSell;
                    }
                }
            }
        }
    }
}
