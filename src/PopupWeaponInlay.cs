/*
 * Runs the inlay popup for one item-use material: initData shows the material, the player picks an
 * item through PopupListItem into setWeapon, and inLay sends the request for that item. The
 * KHAM_NGOC reply writes the new special level and point to the item, updates the material count,
 * refreshes ItemUseScene and starts the furnace animation. blockView is set by startAnimAction and
 * cleared by startAnimDefault, which WeaponInlay.startAnimDefau calls. While it is set,
 * selectWeapon, inLay, help and onBack do nothing.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using melrano;

public class PopupWeaponInlay : GameStateListener
{

    public GameObject furnaceObj;
    public GameObject plus;

    public GameObject flowing;
    private bool blockView;
    public Image material2ds;
    public Image weapon2ds;
    public Image weaponBorder;
    public Image weaponPointS;
    public Text materialName;
    public Text materialLoss;
    public Text weaponDesc;
    public Text weaponLevel;
    public Text weaponTitle;
    public Text weaponPoint;
    /// <summary>
    /// Base cost per level: updateLabel shows loss_core times (specLevel + 1), so 30 at level 0 and
    /// 90 at level 2 with the default 30.
    /// </summary>
    public int loss_core = 30;
    public ItemUseModel iUM;
    public ItemModel iM;
    private GameObject effectUpgrade;
    public void initData(ItemUseModel iUM)
    {
        this.iUM = iUM;
        // The selected item id in the user model is reset to 0 here and set by setWeapon once an
        // item is chosen.
        UserModel.getInstance().currentWInlayId = 0;
        material2ds.sprite = Util.createSpriteItemUse(iUM.resKey);
        materialName.text = iUM.name;
        materialLoss.text = iUM.desc;
        // Ids 31 and 32 pick the texts here, the item-type filter in showPopupListItem and the
        // message in inLay; for any other id the list popup does not open, so no item can be
        // chosen.
        if (iUM.id == 31)
        {
            weaponTitle.text = "Vũ khí";	
            weaponDesc.text = "Chọn vũ khí tinh luyện";
        }else if (iUM.id == 32)
        {
            weaponTitle.text = "Áo giáp";
            weaponDesc.text = "Chọn áo giáp tinh luyện";
        }
        GetComponent<TweenPopup>().onShow(null, null);
    }
    public void updateLabel(ItemModel iM)
    {
        int needScroll = loss_core * (iM.specLevel + 1);
        weaponPoint.text = iM.specPoint + "%"+"<color='#00ff00'>(+" + Util.getRateKhamngoc(iM.pointType, iM.specLevel) + "%)</color>";
        materialLoss.text = "<color='#00ff00'>Tiêu tốn: </color>" + "<color='#ffffff'>" + needScroll + "</color>";
    }
    public void setWeapon(object data)
    {
        ItemModel iM = (ItemModel)data;
        this.iM = iM;
        UserModel.getInstance().currentWInlayId = iM.id;
        plus.SetActive(false);
        weapon2ds.gameObject.SetActive(true);
        weaponPoint.gameObject.SetActive(true);
        Util.setFlowing(flowing,iM);
        weapon2ds.sprite = Util.getSpriteItem(iM.resKey);
        weaponPointS.sprite = Util.getSpriteNameKhamngoc(iM.pointType);
        weaponDesc.text = iM.name;
        weaponBorder.sprite = Util.getItemBorder(iM.quality);
        weaponLevel.text = iM.level.ToString();
        updateLabel(iM);
    }
    public void selectWeapon()
    {
        // While the furnace animation runs, taps are ignored.
        if (blockView) return;
        // When the item list has not been loaded, it is requested first, and the ITEM_LIST reply
        // opens the list instead.
        if (UserModel.getInstance().getAllItem == false)
        {
            GGHttpRequest.Http.getItemList();
        }
        else
        {
            showPopupListItem();
        }
    }
    public void inLay()
    {
        if (blockView) return;
        if (iM != null)
        {
            GGHttpRequest.getInstance().khamngoc(iM.id);
        }
        else if (iUM.id == 31)
        {
            Toast.show("Bạn phải chọn vũ khí!", 1.5f);
        }
        else if (iUM.id == 32)
        {
            Toast.show("Bạn phải chọn áo giáp!", 1.5f);
        }
    }
    public void help()
    {
        if (blockView) return;
        PopupHelp.showYourself("KHẢM NGỌC","-Vũ khí có thể thêm hiệu ứng hút máu.\n\n-Giáp có thể thêm hiệu ứng phản sát thương.\n\n-Khảm nhiều lần sẽ tăng sức mạnh của hiệu ứng.\n\n-Các hiệu ứng này chỉ có tác dụng với đánh thường, không có tác dụng khi sử dụng kỹ năng.\n\n-Mỗi tướng có chỉ số hút máu tối ta 50%, phản sát thương tối đa 20%.");
    }
    public void onBack()
    {
        if (blockView) return;
        GetComponent<TweenPopup>().onHide(null, null);
    }
    //NETWORK
    public override void ProcessKEvent(int actionId, byte[] data)
    {
        base.ProcessKEvent(actionId, data);
        if (actionId == XConstant.ITEM_LIST)
        {
            showPopupListItem();
        }
        else if (actionId == XConstant.KHAM_NGOC)
        {
            CommonVector cv = (CommonVector)GGHttpRequest.parse<CommonVector>(data);
            int level = (int)cv.aLong[0];
            // The second value comes in tenths; 125 becomes a 12.5 point.
            float percent = (float)(cv.aLong[1] * 1f / 10);
            int idItemUse = (int)cv.aLong[2];
            int countItemUse = (int)cv.aLong[3];
            iM.specLevel = level;
            iM.specPoint = percent;
            updateLabel(iM);
            // The flowing marker stays on only when both level and point are above 0.
            if (iM.specLevel > 0 && iM.specPoint > 0)
            {
                flowing.SetActive(true);   
            }
            else
            {
                flowing.SetActive(false);
            }
            // The material count from the reply replaces the stored one, and the item-use scene is
            // redrawn to match.
            UserModel.getInstance().getItemUse(idItemUse).count = countItemUse;
            FindObjectOfType<ItemUseScene>().fillData(true);
            Toast.show("Khảm ngọc thành công", 1.5f);
            startAnimAction();
        }

    }
    public void startAnimAction()
    {
        var anim = furnaceObj.GetComponent<Animator>();
        anim.Play("Action");
        if (!blockView) blockView = true;
    }
    public void startAnimDefault()
    {
        var anim = furnaceObj.GetComponent<Animator>();
        anim.Play("Def");
        // The upgrade effect appears once the animation returns to its default state.
        ShowEffectUpgrade();
        if (blockView) blockView = false;
    }
    public void showPopupListItem()
    {
        if (iUM.id == 31)
        {
            int[] arrType = new int[]{ 0, 3, 2 };
            PopupListItem.showYourSelf(1, arrType, setWeapon);
        }
        else if (iUM.id == 32)
        {
            int[] arrType = new int[]{ 0, 3, 1 };
            PopupListItem.showYourSelf(2, arrType, setWeapon);
        }
    }

    void ShowEffectUpgrade()
    {
        // The effect is created once as a child of the item image, centred and at 0.8 scale, and
        // is only shown again on later calls.
        if(effectUpgrade == null)
        {
            var goPrefab = Util.createPrefab("Prefabs/Effects/Upstock");
            var go = Instantiate(goPrefab) as GameObject;
            if (go)
            {
                go.transform.SetParent(weapon2ds.transform);
                go.transform.localPosition = Vector2.zero;
                go.transform.localScale = new Vector3(0.8f, 0.8f, 1);
                effectUpgrade = go;
            }
        }
        else
        {
            Util.showGo(effectUpgrade);
        }
    }

    void Start()
    {
	
    }

    void Update()
    {
        if (iM != null)
        {
            // In each frame where the item's timeExp is positive and the elapsed check on it is
            // positive, the item's expiry in the user model and the flowing marker are refreshed.
            if (Timer.calculatingTimePass(iM.timeExp.TimeNow) > 0 && iM.timeExp > 0)
            {
                UserModel.getInstance().updateItemExpTime(iM);
                Util.setFlowing(flowing, iM);
            }
        }
    }
    public static void ShowYourself(ItemUseModel mItem)
    {
        // Builds the popup under the popup canvas and loads the material, which also plays the
        // show tween.
        GameObject goPrefab = Util.createPrefab ("Prefabs/ItemUseScene/Popup_WeaponInlay");
        GameObject go = Instantiate (goPrefab) as GameObject;
        go.transform.SetParent (Util.CanvasPopupPanel);
        go.GetComponent<PopupWeaponInlay> ().initData (mItem);
    }
}
