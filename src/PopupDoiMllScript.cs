/*
 * Runs a popup that consumes use-item 78 against one chosen quality-5 or quality-6 item. initData
 * loads that use-item and its count. selectSender either opens the item picker right away or first
 * requests the item list; the ITEM_LIST reply opens the picker after a short delay through
 * getList. Picking an item shows it and requests its status, whose reply fills label_Hon. phanRaHK
 * confirms and sendData sends the request. The SPLIT_HOANGKIM_RESULT reply resets the slot, stores
 * the new count and marks the shared item caches stale.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Networking;
using Stores;

public class PopupDoiMllScript : GameStateListener
{
    public GameObject empty1;
    public GameObject  herobj1;
    public Image itemHK;
    public Image boderHK;
    public Text sendername;
    public Text labelQtyItem;

    /// <summary>
    /// Set while waiting for the item list; selectSender returns early while it is set, and
    /// getListDelay or startAnimDefau clears it.
    /// </summary>
    private bool blockView = false;
    private bool isSender = false;
    public Text labelDesc;
    public Text labelItemName;
    public Image imgItem;

    public Text label_Hon;
    public Image imgHon;
    /// <summary>
    /// Id of the chosen item; 0 means none, which phanRaHK treats as nothing selected. It is reset
    /// to 0 when a result arrives.
    /// </summary>
    public int idItemChon = 0;

    /// <summary>
    /// Use-item 78 as loaded by initData. Its count gates sendData and is overwritten with the
    /// server's count after each result.
    /// </summary>
    private ItemUseModel itmChuyenHon;


    public void selectSender()
    {
        if (blockView)
        {
            return;
        }
        isSender = true;
        // When the cached item list is incomplete, the list is requested and clicks are blocked.
        // The ITEM_LIST event later opens the picker through getList instead of this branch.
        if (!UserModel.getInstance().getAllItem)
        {
            blockView = true;
            GGHttpRequest.getInstance().getItemList();
        }
        else
        {


            List<int> myLstIgonred = new List<int>();
            myLstIgonred.Clear();
            List<ItemModel> tmp = new List<ItemModel>();
            foreach (KeyValuePair<int, ItemModel> items in UserModel.User.dataItem)
            {
                ItemModel model = items.Value;
                int id = model.id;
                int quality = model.quality;
                // Only items with a nonzero id, quality 5 or 6 and idHero 0 stay selectable. For
                // example, quality 5 with idHero 0 is offered; quality 5 with idHero 12, or
                // quality 4, is ignored.
                if (id == 0 || ((quality != 5 && quality != 6) || (model.idHero != 0)))
                {
                    myLstIgonred.Add(id);
                }
            }
            // Picking an item records its id, asks the server for its status (answered as
            // SPLIT_HOANGKIM_STATUS) and shows it in the slot.
            PopupListItem.showYourSelf(myLstIgonred, (data11) =>
            {
                int id = ((ItemModel)data11).id;
                this.idItemChon = id;
                GGHttpRequest.getInstance().getStatusPhanraHoangkim(id);
                initSender(id);
            });


        }

    }

    /// <summary>
    /// Swaps the empty placeholder for the item view and fills the name, icon and quality border
    /// from the cached item with this id.
    /// </summary>
    public void initSender(int id)
    {
        Util.hideGo(empty1);
        Util.showGo(herobj1);
        ItemModel item = UserModel.User.getItem(id);
        sendername.text = item.name;
        itemHK.sprite = Util.getSpriteItem(item.resKey);
        boderHK.sprite = Util.getItemBorder(item.quality);
    }
    public void closePopup()
    {
        UnityEngine.Object.Destroy(gameObject);
    }

    /// <summary>
    /// Requires a chosen item; confirming runs sendData, and cancelling does nothing.
    /// </summary>
    public  void phanRaHK()
    {
        if (this.idItemChon != 0)
        {
            PopupConfirm.showYourSelf("Thu hồi mộc long lệnh sẽ làm bạn mất đồ hoàng kim nguyên liệu. Bạn có chắc chắn không?",
                    "Đồng ý",
                    "Hủy",
                    (a) =>
                    {
                sendData();
                    },
                     null, null, null);
        }
        else
        {
            Toast.show("Bạn phải chọn đồ hoàng kim", 1.5f);
        }
        
    }

    

    /// <summary>
    /// Sends the request only while the use-item count is positive, and marks the use-item cache
    /// stale so it reloads later.
    /// </summary>
    public void sendData()
    {
        if (itmChuyenHon.count > 0)
        {
            GGHttpRequest.getInstance().phanRaHoangkim(this.idItemChon);
            UserModel.getInstance().getAllItemUse = false;
        }
        else
        {
            Toast.show("Bạn đã hết vật phẩm để thu hồi mộc long lệnh!", 1.5f);
        }
    }

    /// <summary>
    /// Follows an ITEM_LIST reply: it waits half a second, unblocks the view, then builds the same
    /// ignore list as selectSender and opens the picker.
    /// </summary>
    IEnumerator getListDelay()
    {

        yield return new WaitForSeconds(0.5f);
        blockView = false;

        List<int> myLstIgonred = new List<int>();
        myLstIgonred.Clear();
        List<ItemModel> tmp = new List<ItemModel>();
        foreach (KeyValuePair<int, ItemModel> items in UserModel.User.dataItem)
        {
            ItemModel model = items.Value;
            int id = model.id;
            int quality = model.quality;
            if(id == 0 || ((quality != 5 && quality != 6) || (model.idHero != 0))){
                myLstIgonred.Add(id);
            }
        }
        PopupListItem.showYourSelf(myLstIgonred, (data11) =>
        {
            int id = ((ItemModel)data11).id;
            this.idItemChon = id;
            GGHttpRequest.getInstance().getStatusPhanraHoangkim(id);

            initSender(id);

        });
    }

    public void getList()
    {
        StartCoroutine(getListDelay());
    }

    /// <summary>
    /// Runs the base handling first, then reacts to the server replies this popup uses.
    /// </summary>
    public override void ProcessKEvent(int actionId, byte[] data)
    {
        base.ProcessKEvent(actionId, data);
        if (actionId == XConstant.HERO_NEW_TRANSMIT_POWER_STATUS)
        {
            melrano.CommonVector res = GGHttpRequest.parse<melrano.CommonVector>(data);


        }
        else
        if (actionId == XConstant.ITEM_LIST)
        {
            // This reply comes after selectSender requested the list, and it reopens the picker.
            getList();
        }
        else if (actionId == XConstant.SPLIT_HOANGKIM_STATUS)
        {
            melrano.CommonVector res = GGHttpRequest.parse<melrano.CommonVector>(data);
            // In the status reply, aLong[1] is the amount shown in label_Hon.
            int hoaKimId = (int)res.aLong[0];
            int materialHon = (int)res.aLong[1];
            label_Hon.text = "Mll: " + materialHon;
        }
        else if (actionId == XConstant.SPLIT_HOANGKIM_RESULT)
        {
            melrano.CommonVector res = GGHttpRequest.parse<melrano.CommonVector>(data);
            // In the result reply, aLong[1] is the remaining use-item count.
            int qtyItem = (int)res.aLong[1];

            int hoanKimYup = (int)res.aLong[2];

            // Both caches are marked stale, so the next selectSender requests the item list again
            // instead of reusing the old dictionary.
            UserModel.getInstance().getAllItem = false;
            UserModel.getInstance().getAllItemUse = false;
            Util.showGo(empty1);
            Util.hideGo(herobj1);
            this.idItemChon = 0;
            label_Hon.text = "Mll:--";
            setQtyItem(qtyItem);
            // Keeping the count in sync makes the next sendData check use the server's figure.
            this.itmChuyenHon.count = qtyItem;
        }
    }

    public static int isNew = 0;

    /// <summary>
    /// sendData reads itmChuyenHon, which only initData sets, so the popup is ready once it has
    /// been opened through here.
    /// </summary>
    public static void showYourself()
    {
        UnityEngine.Object prefab = Util.createPrefab("Prefabs/ItemUseScene/PopupDoiMLL");
        GameObject objectCanvas = (GameObject)GameObject.Instantiate(prefab);
        objectCanvas.transform.SetParent(Util.CanvasPopupPanel);
        objectCanvas.GetComponent<PopupDoiMllScript>().initData();
    }

    // Use this for initialization
    void Start () {
		
	}
    /// <summary>
    /// Clears the shared currentPhanraId and currentReceiverId on UserModel, then loads use-item 78
    /// and shows its icon, count, name and description.
    /// </summary>
    public void initData()
    {
        UserModel.getInstance().currentPhanraId = 0;
        UserModel.getInstance().currentReceiverId = 0;
        imgItem.sprite = Util.createSprite("Images/Common/Icon/item_thehoangkim");
        itmChuyenHon = UserModel.getInstance().getItemUse(78);
        setQtyItem(itmChuyenHon.count);
        labelItemName.text = itmChuyenHon.name;
        labelDesc.text = itmChuyenHon.desc;
    }

    // Update is called once per frame
    void Update () {
		
	}

    /// <summary>
    /// Releases blockView if it is set.
    /// </summary>
    public void startAnimDefau()
    {

        if (blockView)
        {
            blockView = false;
        }

        
    }



    /// <summary>
    /// Sets blockView, which makes selectSender ignore clicks until it is cleared.
    /// </summary>
    public void startAnimAction()
    {
       
        if (!blockView)
        {
            blockView = true;
        }
    }

    /// <summary>
    /// Returns the slot to its empty placeholder and shows a success toast.
    /// </summary>
    public void startAnimDone()
    {
        Util.hideGo(herobj1);
        Util.showGo(empty1);
        Toast.show("Thu hồi hồn tướng thành công!", 1.5f);
    }

    public void setQtyItem(int qty)
    {
        labelQtyItem.text = string.Empty + qty;
    }
}
