/*
 * Runs a popup that spends use-item 94 to change one owned gem into another gem type. selectSender
 * opens the owned-gem picker, and initSender fills the first slot and remembers the gem's level
 * and resKey. selectReceiver is allowed only after that; it opens PopupListGemChangeScript, which
 * excludes that resKey and shows stats at that level. initReceiver then fills the second slot from
 * the static gem database. Doingoc confirms and sendData sends both ids. THE_DOINGOC_RESULT stores
 * the new count, clears every selection and requests a fresh gem list.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Networking;
using Stores;
using System;
using Facebook.Unity;

public class PopupDoiNgocScript :GameStateListener
{
    public GameObject empty1;
    public GameObject  empty2;
    public GameObject gemobj1;
    public GameObject gemobj2;

    private bool blockView = false; 

    public Text labelItemName;
    public Image imgItem;

    public Text labelQtyItem;

    /// <summary>
    /// IdGem holds the sender gem's resKey and Level holds its level. Both are passed to the type
    /// picker, so the current type is left out and the choices show stats at this level.
    /// </summary>
    private int IdGem;
    private int Level;
    /// <summary>
    /// typeGemReiver is the chosen target type and idGemSelected is the id of the player's own gem,
    /// looked up through UserModel; 0 means unset for both.
    /// </summary>
    private int typeGemReiver=0;
    private int idGemSelected = 0;
    private ItemUseModel itmChuyenHon;

    /// <summary>
    /// A receiver can only be chosen once isSender is set, and Doingoc needs both flags.
    /// </summary>
    bool isSender = false;
    bool isReceiver = false;
    public Text labelDesc;

    public Image iconNgoc;
    public Image iconStart;
    public Text txt_level;
    public Text name;
    public Text chiso;

    public Image iconNgoc1;
    public Image iconStart1;
    public Text txt_level1;
    public Text name1;
    public Text chiso1;

    // Use this for initialization
    void Start()
    {


    }

    // Update is called once per frame
    void Update()
    {

    }

    public void closePopup()
    {
        Destroy(gameObject);
    }

    /// <summary>
    /// Opens the type picker for the current sender. The callback stores the id reported by the
    /// clicked cell, which is that cell's resKey.
    /// </summary>
    public void selectReceiver()
    {
        if (blockView)
        {
            return;
        }

        if (!isSender)
        {
            Toast.show("Cần chọn ngọc nguyên liệu!", 1.5f);
            return;
        }
        
        PopupListGemChangeScript
                                        .ShowYourSelf(this.IdGem,Level, (data) =>
        {
            int typeGem = (int)data;
            typeGemReiver = typeGem;
            initReceiver();
            Debug.Log("GEM RECEIVE: " + typeGemReiver);

        });
    }

    /// <summary>
    /// Opens the owned-gem picker with an empty ignore list. Choosing again clears isReceiver, so a
    /// receiver must be picked again before Doingoc proceeds.
    /// </summary>
    public void selectSender()
    {
        if (blockView)
        {
            return;
        }
        isReceiver = false;
        List<int> myLstIgonred = new List<int>();

        PopupListGem.ShowYourSelf(2, myLstIgonred, (d) =>
        {
            idGemSelected = (int)d;
            
            initSender();

        });
        
    }

    /// <summary>
    /// Reads the target gem from the static database rather than the player's gems, and shows its
    /// point times the sender's Level. For example, point 8 with Level 4 shows 32.
    /// </summary>
    public void initReceiver()
    {
        isReceiver = true;
        Util.showGo(gemobj2);
        Util.hideGo(empty2);
        GemModel gem = GGDataBase.getInstanse().getGem(typeGemReiver);
        Debug.Log("GEM RESKY:" + gem.resKey);
        iconNgoc1.sprite = Util.createSpriteGem(gem.resKey);
        iconStart1.sprite = Util.getSpriteIconByType(gem.point_type);
        chiso1.text = string.Empty + gem.point * this.Level;
        txt_level1.text = Level + string.Empty;
        name1.text = gem.name;
    }

    /// <summary>
    /// Fills the sender slot from the player's gem and resets the receiver slot to empty. IdGem
    /// takes resKey, which is the value the type picker later excludes.
    /// </summary>
    public void initSender()
    {
        isSender = true;
        Util.hideGo(empty1);
        Util.showGo(gemobj1);
        Util.hideGo(gemobj2);
        Util.showGo(empty2);
        GemModel gem = UserModel.getInstance().getGem(idGemSelected);
        Debug.Log("GEM RESKY:" + gem.resKey);
        iconNgoc.sprite = Util.createSpriteGem(gem.resKey);
        iconStart.sprite = Util.getSpriteIconByType(gem.point_type);
        chiso.text = gem.getCurrentPoint() + string.Empty;
        txt_level.text = gem.level + string.Empty;
        name.text = gem.name;
        this.Level = gem.level;
        
        this.IdGem = gem.resKey;
    }

    /// <summary>
    /// Checks in order: a sender, then a receiver, then asks for confirmation; each missing step
    /// shows its own toast.
    /// </summary>
    public void Doingoc()
    {
        if (blockView)
        {
            return;
        }

        if (isSender)
        {
            if (isReceiver)
            {
                    PopupConfirm.showYourSelf("Đổi ngọc sẽ mất thẻ đổi ngọc và thay đổi thuộc tính ngọc. Bạn có chắc chắn không?",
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
                Toast.show("Bạn phải chọn loại ngọc muốn đổi!", 1.5f);
            }
        }
        else
        {
            Toast.show("Bạn phải chọn ngọc!", 1.5f);
        }
    }

    /// <summary>
    /// Sends the sender gem id and the target type only while the use-item count is positive;
    /// otherwise it shows a toast.
    /// </summary>
    public void sendData()
    {
        if (itmChuyenHon.count > 0)
        {
            Debug.Log("GEMSS: " + typeGemReiver);
            GGHttpRequest.getInstance().doiNgoc(this.idGemSelected, this.typeGemReiver);
        }
        else
        {
            Toast.show("Bạn đã hết vật phẩm để đổi thuộc tính ngọc!", 1.5f);
        }
    }

    public override void ProcessKEvent(int actionId, byte[] data)
    {
        base.ProcessKEvent(actionId, data);
       
        // In the result reply, aLong[0] is the remaining use-item count.
        if (actionId == XConstant.THE_DOINGOC_RESULT)
        {
            melrano.CommonVector res = GGHttpRequest.parse<melrano.CommonVector>(data);

            int count = (int)res.aLong[0];
           
            itmChuyenHon.count = count;

            isReceiver = false;
            isSender = false;
            Util.showGo(empty1);
            Util.hideGo(gemobj1);
            Util.showGo(empty2);
            Util.hideGo(gemobj2);
            this.setQtyItem(this.itmChuyenHon.count);
            
            // The gem cache is marked stale and a new gem list is requested, so the changed gem is
            // reloaded. The shared currentPhanraId is reset as well.
            UserModel.getInstance().currentPhanraId = 0;
            UserModel.getInstance().getAllGem = false;
            GGHttpRequest.getInstance().getGemList();
            blockView = false;
            
            // Clearing every selection returns the popup to its opening state, so a second change
            // needs fresh picks.
            this.IdGem = 0;
            this.typeGemReiver = 0;
            Level = 0;
            this.idGemSelected = 0;


            Toast.show("Đổi ngọc thành công, Vào hòm đồ để xem ngọc!", 1.5f);
        }
        
    }

    /// <summary>
    /// Loads use-item 94 and shows its icon, count, name and description; sendData depends on
    /// itmChuyenHon being set here.
    /// </summary>
    public void initData()
    {
        imgItem.sprite = Util.createSprite("Images/Common/Icon/item_doingoc");
        itmChuyenHon = UserModel.getInstance().getItemUse(94);
        setQtyItem(itmChuyenHon.count);
        labelItemName.text = itmChuyenHon.name;
        labelDesc.text = itmChuyenHon.desc;
    }

    /// <summary>
    /// Creates the popup under the popup canvas and calls initData before any button can be used.
    /// </summary>
    public static void showYourself()
    {
        UnityEngine.Object prefab = Util.createPrefab("Prefabs/ItemUseScene/PopupDoiNgoc");
        GameObject objectCanvas = (GameObject)GameObject.Instantiate(prefab);
        objectCanvas.transform.SetParent(Util.CanvasPopupPanel);
        objectCanvas.GetComponent<PopupDoiNgocScript>().initData();
    }

    public void setQtyItem(int qty)
    {
        labelQtyItem.text = string.Empty + qty;
    }


}
