/*
 * Popup that transfers identification from one equipment item to another. The player picks a
 * source item that has at least one identity entry with a positive type, then any target other
 * than the source. Confirming sends the pair to the server, but only while the consumable held in
 * itmChuyenHon has a count above zero. If the full item list is not loaded yet, picking a source
 * first requests it and blocks input, and the source picker opens half a second after the
 * ITEM_LIST reply. A successful transfer empties both slots, updates the consumable count and
 * marks the item lists for reloading.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using melrano;

public class PopupTruyenGiamDinhScript : GameStateListener
{
    public GameObject empty1, empty2, gemobj1, gemobj2;

    /// <summary>
    /// True while an item list request is pending; selectSender, selectReceiver and TruyenGiamDinh
    /// all return early until getListDelay clears it.
    /// </summary>
    private bool blockView = false;
    /// <summary>
    /// isSender and isReceiver record whether slot one and slot two hold a chosen item; picking a
    /// new source clears isReceiver.
    /// </summary>
    private bool isSender = false;
    private bool isReceiver = false;

    /// <summary>
    /// Loaded by initData; sendData and the transfer reply read and update its count, so initData
    /// must run first, as showYourself ensures.
    /// </summary>
    private ItemUseModel itmChuyenHon;

    public Text labelDesc;
    public Text labelItemName;
    public Image imgItem;
    public Text labelQtyItem;

    public Image item1;
    public Image boder1;
    public Text sendername1;

    public Image item2;
    public Image boder2;
    public Text sendername2;
	
	/// <summary>
	/// idItemChon is the source item id and idItemNhan the target item id, sent in that order by
	/// sendData.
	/// </summary>
	int idItemChon;
	int idItemNhan;

	void Start () {
	}

    // Update is called once per frame
    void Update () {

    }

    public void closePopup()
    {
        Destroy(this.gameObject);
    }
	
	public void selectReceiver()
    {
        if (blockView) return;
		// A target can only be chosen after a source, because the source id has to be excluded
		// from the target list.
		if (!isSender)
		{
			Toast.show("Cần chọn trang bị nguyên liệu!", 1.5f);
			return;
		}
        List<int> lstIgnoreId = new List<int>();
        lstIgnoreId.Clear();
        List<ItemModel> tmp = new List<ItemModel>();
        // Only items with id 0 are skipped here, so every real item is offered as a target except
        // the source, which is added next.
        foreach (KeyValuePair<int, ItemModel> i in UserModel.User.dataItem)
        {
            ItemModel iTm = i.Value;
            int id = iTm.id;
            int quality = iTm.quality;
            if (id == 0)
            {
                lstIgnoreId.Add(id);
            }
        }
		lstIgnoreId.Add(idItemChon);
        PopupListItem.showYourSelf(lstIgnoreId, (object data1) =>
        {
            int id2 = ((ItemModel)data1).id;				
			idItemNhan = id2;
            this.initReceiver(id2);
        });
    }
	
	public void selectSender()
    {
        if (blockView) return;
        // getAllItem false means the user model lacks the full item list; the picker opens later
        // through ProcessKEvent, getList and getListDelay.
        if (!UserModel.getInstance().getAllItem)
        {
            blockView = true;
            GGHttpRequest.getInstance().getItemList();
        }
        else
        {
            List<int> lstIgnoreId = new List<int>();
            lstIgnoreId.Clear();
            List<ItemModel> tmp = new List<ItemModel>();
            foreach (KeyValuePair<int, ItemModel> i in UserModel.User.dataItem)
            {
                ItemModel iTm = i.Value;
                int id = iTm.id;
                int quality = iTm.quality;
                bool isOk = false;
                // An item qualifies as a source only if some identity entry has mIdentityType
                // above zero. For example, types 0 and 2 qualify, but a list holding only 0, or an
                // empty list, does not.
                if (iTm.mLstIdentityInfo.Count > 0)
                {
                    foreach (IdentityInfo iI in iTm.mLstIdentityInfo)
                    {
                        if (iI.mIdentityType > 0)
                        {
                            isOk = true;
                            break;
                        }
                    }
                }
                // Ids collected here are passed to the picker as the ones to leave out.
                if (id == 0 || !isOk)
                {
                    lstIgnoreId.Add(id);
                }
            }
            PopupListItem.showYourSelf(lstIgnoreId, (object data1) =>
            {
                int id2 = ((ItemModel)data1).id;
                idItemChon = id2;
                this.initSender(id2);
            });
        }
    }
	
	/// <summary>
	/// Shows the chosen target in slot two; the id must exist in UserModel.User, since its name,
	/// sprite and border are read directly.
	/// </summary>
	public void initReceiver(int id)
    {
        isReceiver = true;
        Util.showGo(gemobj2);
        Util.hideGo(empty2);
        ItemModel equipChoose = UserModel.User.getItem(id);
        sendername2.text = equipChoose.name;
        item2.sprite = Util.getSpriteItem(equipChoose.resKey);
        boder2.sprite = Util.getItemBorder(equipChoose.quality);
    }
	
	/// <summary>
	/// A new source resets the target: isReceiver becomes false, idItemNhan 0, and slot two goes
	/// back to empty, so an old target is never sent with a new source.
	/// </summary>
	public void initSender(int id)
    {
        isSender = true;
        isReceiver = false;
        idItemNhan = 0;
        Util.hideGo(empty1);
        Util.showGo(gemobj1);
		Util.hideGo(gemobj2);
        Util.showGo(empty2);
        ItemModel equipChoose = UserModel.User.getItem(id);
        sendername1.text = equipChoose.name;
        item1.sprite = Util.getSpriteItem(equipChoose.resKey);
        boder1.sprite = Util.getItemBorder(equipChoose.quality);
    }
	
	/// <summary>
	/// Checks run in slot order, so with nothing chosen the player is asked for the source first;
	/// the server call happens only after the confirm popup's accept callback.
	/// </summary>
	public void TruyenGiamDinh()
    {
        if (blockView) return;
		if (isSender)
		{
			if (isReceiver)
			{
				PopupConfirm.showYourSelf("Truyền giám định sẽ mất thẻ truyền giám định và thay đổi giám định trang bị. Bạn có chắc chắn không?", "Đồng ý", "Hủy", (object a1) =>
				{
					sendData();
				});
			}
			else
			{
				Toast.show("Bạn phải chọn trang bị muốn truyền sang!", 1.5f);
			}
		}
		else
		{
			Toast.show("Bạn phải chọn trang bị!", 1.5f);
		}
    }
	
    /**
     *  Gui du lieu sau khi Confirm
     */
    public void sendData()
    {
        // The local count is checked before sending; the transfer reply later overwrites it with
        // the server's value.
        if (itmChuyenHon.count > 0)
        {
            GGHttpRequest.getInstance().transferIdentifyItem(idItemChon, idItemNhan);
        }
        else
        {
            Toast.show("Bạn đã hết vật phẩm để truyền giám định!", 1.5f);
        }
    }
    
    IEnumerator getListDelay()
	{
		// Waits half a second after the item list reply, then clears blockView and builds the same
		// source filter as selectSender.
		yield return new WaitForSeconds(0.5f);
        blockView = false;
        List<int> lstIgnoreId = new List<int>();
        lstIgnoreId.Clear();
        List<ItemModel> tmp = new List<ItemModel>();
        foreach (KeyValuePair<int, ItemModel> i in UserModel.User.dataItem)
        {
            ItemModel iTm = i.Value;
            int id = iTm.id;
            int quality = iTm.quality;
            bool isOk = false;
            if (iTm.mLstIdentityInfo.Count > 0)
            {
                foreach (IdentityInfo iI in iTm.mLstIdentityInfo)
                {
                    if (iI.mIdentityType > 0)
                    {
                        isOk = true;
                        break;
                    }
                }
            }
            if (id == 0 || !isOk)
            {
                lstIgnoreId.Add(id);
            }
        }
		PopupListItem.showYourSelf(lstIgnoreId, (object data1) =>
		{
			isSender = true;
			int id = ((ItemModel)data1).id;
			idItemChon = id;
			this.initSender(id);
		});
	}
	
	public void getList()
    {
        StartCoroutine(getListDelay());
	}
	
    public override void ProcessKEvent(int actionId, byte[] data)
    {
        base.ProcessKEvent(actionId, data);
        if (actionId == XConstant.TRANSFER_IDENTIFY_ITEM)
        {
            CommonVector cv = GGHttpRequest.parse<CommonVector>(data);
            // aLong[0] is the consumable's new count after the transfer.
            int response0s = (int)cv.aLong[0];
            itmChuyenHon.count = response0s;
			isReceiver = false;
			isSender = false;
			// Both slots go back to their empty state, so the next transfer starts from choosing a
			// source.
			Util.showGo(empty1);
			Util.hideGo(gemobj1);
			Util.showGo(empty2);
			Util.hideGo(gemobj2);
            setQtyItem(itmChuyenHon.count);
            // Clearing both loaded flags makes later code request fresh lists, since the transfer
            // changed item data on the server.
            UserModel.getInstance().getAllItem = false;
			UserModel.getInstance().getAllItemUse = false;
        // When that request's ITEM_LIST reply reaches this listener, getList opens the source
        // picker again after the delay.
        GGHttpRequest.getInstance().getItemList();
            blockView = false;
            Toast.show("Truyền giám định thành công, Vào trang bị để xem!", 1.5f);
        }
		else if(actionId == XConstant.ITEM_LIST)
		{
			getList();
		}
    }

    public void initData()
    {
		imgItem.sprite = Util.createSprite("Images/Common/Icon/item_giamdinh");
		itmChuyenHon = UserModel.getInstance().getItemUse(107);
		setQtyItem(itmChuyenHon.count);
        labelItemName.text = itmChuyenHon.name;
        labelDesc.text = itmChuyenHon.desc;
    }

    /// <summary>
    /// Instantiates the popup prefab under the popup canvas and fills its consumable labels through
    /// initData.
    /// </summary>
    public static void showYourself()
    {
        var prefab = Util.createPrefab("Prefabs/ItemUseScene/PopupTruyenGiamDinh");
        var pc = Instantiate(prefab) as GameObject;
        pc.transform.SetParent(Util.CanvasPopupPanel);
        var script = pc.GetComponent<PopupTruyenGiamDinhScript>();
        script.initData();
    }

    public void setQtyItem(int qty)
    {
        labelQtyItem.text = "" + qty;
    }
}
