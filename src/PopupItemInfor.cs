/*
 * Shows a detail view for one of four model kinds through an onUpdate overload each. Each overload
 * records dataCache and a currentType code (3 item, 8 kung fu, 2 gem, 12 CoPhuModel), fills the
 * shared labels and icons, and starts the show tween. The static showYourSelf entry points route a
 * Creator, or a type and an id, to the right overload. Reward kinds are resolved through
 * GGDataBase by resKey, and unknown kinds destroy the popup. upgradeItem and phanra both wait for
 * the hide tween, then act on dataCache.id and destroy this popup. For items, Update recomputes
 * the stat text every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class PopupItemInfor : GameStateListener
{
    private int currentType;
    private ItemModel mItem;
    public Text name;
    public Text infor;
    public Text attr;
    public Text type;
    public Text level;
    public Image avatar;
    public Image border;
    public Image icon;
    public GameObject flowing;
    public Image iconInlay;
    public Text labelInlay;

    public GameObject upgradeBtn;
    public GameObject deleteBtn;

    public TweenPopup tweenPopup;

    private Creator dataCache;
    

    public void onUpdate(ItemModel iModel)
    {
        name.text = iModel.name;
        infor.text = iModel.desc;

        // mItem is set only on this path, and Update reads it only when currentType is 3, which
        // keeps the two in step.
        currentType = 3;
        mItem = iModel;
        dataCache = iModel;

        avatar.sprite = Util.getSpriteItem(iModel.resKey);
        border.sprite = Util.getItemBorder(iModel.quality);
        icon.sprite = Util.getSpriteIconByType(iModel.pointType);

        advanceInfo(iModel);
        level.text = iModel.level + "";

        // Both Util calls receive the target GameObject and the model; what is shown is decided
        // inside Util.
        Util.setFlowing(flowing, iModel);

        Util.setInlay(iconInlay.gameObject, iModel);
        iconInlay.sprite = Util.getSpriteNameKhamngoc(iModel.pointType);
        labelInlay.text = iModel.specPoint + "%";
        tweenPopup.onShow();
    }

    //KUNGFU show
    public void onUpdate(KungFuModel iModel)
    {
        dataCache = iModel;
        name.text = iModel.name;
        infor.text = iModel.desc;

        currentType = 8;

        avatar.sprite = Util.createSpriteKungfu(iModel.resKey);
        border.sprite = Util.getItemBorder(iModel.type);
        icon.sprite = Util.getSpriteIconByType(iModel.point_type);

        attr.text = iModel.getCurrentPoint().ToString("0") + "%";
        level.text = iModel.level + "";
        // Type line: the stat name in yellow, then the rate gained per level.
        type.text = string.Format("Loại : <color='#fed001'>{0}</color>\n +" + iModel.rate + "% mỗi cấp",Util.getNameStart(iModel.point_type));

        flowing.SetActive(false);

        iconInlay.gameObject.SetActive(false);

        tweenPopup.onShow();
    }

    //GEM show
    public void onUpdate(GemModel iModel)
    {
        dataCache = iModel;
        name.text = iModel.name;
        infor.text = iModel.desc;

        currentType = 2;

        avatar.sprite = Util.createSpriteGem(iModel.resKey);
        border.sprite = Util.getItemBorder();
        icon.sprite = Util.getSpriteIconByType(iModel.point_type);

        attr.text = iModel.getCurrentPoint().ToString("0") + "";
        level.text = iModel.level + "";
        type.text = string.Format("Loại : <color='#fed001'>{0}</color>\n +" + iModel.point + " mỗi cấp", Util.getNameStart(iModel.point_type));

        flowing.SetActive(false);

        iconInlay.gameObject.SetActive(false);

        tweenPopup.onShow();
    }

    //Dan
    public void onUpdate(CoPhuModel iModel)
    {
        dataCache = iModel;
        name.text = iModel.name;
        infor.text = iModel.desc;
        currentType = 12;

        avatar.sprite = Util.createSpriteCophu(iModel.resKey, iModel.resKey);
        // The border is chosen from level + 1, not from a quality or type field.
        border.sprite = Util.getItemBorder(iModel.level + 1);
        level.text = iModel.level + "";
        type.text = "Cấp độ: <color='#fed001'>" + Util.strLvlCophu(iModel.level) + "</color>";
        
        // Only this path shows the delete button that leads to phanra.
        Util.showGo(deleteBtn);

        iconInlay.gameObject.SetActive(true);

        // point_type values are shifted down by one before lookup. Entry 0 feeds icon and attr,
        // and entry 1 feeds iconInlay and labelInlay, so both arrays need at least two entries.
        icon.sprite = Util.getSpriteIconByType(iModel.point_type[0] - 1);
        iconInlay.sprite = Util.getSpriteIconByType(iModel.point_type[1] - 1);

        attr.text = iModel.point[0] + "%";
        labelInlay.text = iModel.point[1] + "%";
        tweenPopup.onShow();
    }

    public void onClose()
    {
        tweenPopup.onHide();
    }

    public void upgradeItem()
    {
        // Every branch runs inside the hide callback, so the follow-up popup opens only after this
        // one has animated out.
        tweenPopup.onHide(delegate (object data)
        {
            // Looked up once. It can be null outside the inventory scene, and every refresh below
            // checks for that.
            InventorySceneControll inventoryScene = FindObjectOfType<InventorySceneControll>();
            //ITEM
            if (currentType == 3)
            {
                // For items, the inventory is refreshed as soon as the upgrade popup exists, not
                // after an upgrade result.
                GameObject obj = PopupUpItem.showYourSelf(UserModel.getInstance().getItem(dataCache.id));
                if (obj != null && inventoryScene != null)
                {
                    inventoryScene.resetData(true);
                }
            }
            //GEM
            else if (currentType == 2)
            {
                // Gems and kung fu reopen through PopupGemInfor with "InventoryScene". That hides
                // its change button, and its upgrade success refreshes the inventory through the
                // delegate below.
                GameObject obj = PopupGemInfor.ShowYourself(UserModel.getInstance().getGem(dataCache.id), 0, "InventoryScene");

                PopupGemInfor script = obj.GetComponent<PopupGemInfor>();

                script.upgradeSuccessCallback = delegate ()
                {
                    if (inventoryScene != null)
                    {
                        inventoryScene.resetData(true);
                    }
                };
            }
            //KUNGFU
            else if (currentType == 8)
            {
                GameObject obj = PopupGemInfor.ShowYourself(UserModel.getInstance().getKungFu(dataCache.id), "InventoryScene");

                PopupGemInfor script = obj.GetComponent<PopupGemInfor>();

                script.upgradeSuccessCallback = delegate ()
                {
                    if (inventoryScene != null)
                    {
                        inventoryScene.resetData(true);
                    }
                };
            }
            else if (currentType == 12)
            {
                // For type 12, the refresh delegate is handed to the upgrade popup, which decides
                // when to call it.
                PopupUpgradeCophu.showYourSelf1(dataCache.id, delegate (object data1)
                {
                    if (inventoryScene != null)
                    {
                        inventoryScene.resetData(true);
                    }
                });
            }

            Destroy(gameObject);
        });
    }

    // xóa cophu
    public void phanra()
    {
        tweenPopup.onHide(delegate (object data)
        {
            // Expects an object named "Script" carrying InventorySceneControll; the removal itself
            // is done there.
            GameObject.Find("Script").GetComponent<InventorySceneControll>().phanraCophu(dataCache.id);
        
            Destroy(gameObject);
        });
    }

    /// <summary>
    /// When timeExp is positive, point and ratePoint are scaled by effectActive as a percentage,
    /// e.g. point 200 with effectActive 75 shows 150; otherwise the raw values are shown.
    /// </summary>
    public void advanceInfo(ItemModel iM)
    {
        float realPoint = iM.point;
        float realRatePoint = iM.ratePoint;
        if (iM.timeExp > 0)
        {
            realPoint = iM.point * (float)((float)iM.effectActive / 100f);
            realRatePoint = iM.ratePoint * (float)((float)iM.effectActive / 100f);
        }
        attr.text = realPoint.ToString("0");
        type.text = string.Format("Loại : <color='#fed001'>{0}</color>\n +" + realRatePoint + " điểm mỗi cấp", Util.getNameStart(iM.pointType));
    }

    // Update is called once per frame
    void Update()
    {
        // Re-run every frame so the timed scaling follows changes to timeExp and effectActive
        // while the popup is open.
        if (currentType == 3)
        {
            Util.setFlowing(flowing, mItem);
            advanceInfo(mItem);
        }

        // Outside InventoryScene, the parent of the upgrade button (and whatever else sits under
        // it) is hidden.
        if (!isSameScene("InventoryScene"))
        {
            Util.hideGo(upgradeBtn.transform.parent.gameObject);
        }
    }

    public static PopupItemInfor showYourSelf(Creator data)
    {
        var obj = Util.createPrefabWithParent("Prefabs/InventoryScene/PopupItemInfor", Util.CanvasPopupPanel);

        var temp = obj.GetComponent<PopupItemInfor>();
        if (data is ItemModel)
        {
            temp.onUpdate((ItemModel)data);
        }
        else if (data is KungFuModel)
        {
            temp.onUpdate((KungFuModel)data);
        }
        else if (data is CoPhuModel)
        {
            temp.onUpdate((CoPhuModel)data);
        }
        else if (data is GemModel)
        {
            temp.onUpdate((GemModel)data);
        }
        else if (data is ItemReward)
        {
            // Reward entries carry only a resKey, so the database template is looked up and a
            // ShallowCopy of it is displayed.
            var model = (GGDataBase.getInstanse().getItem(data.resKey)).ShallowCopy();
            temp.onUpdate(model);
        }
        else if (data is KungfuReward || data is KungfuSoulReward)
        {
            var model = (GGDataBase.getInstanse().getKungFu(data.resKey)).ShallowCopy();
            temp.onUpdate(model);
        }
        else if (data is CophuReward)
        {
            var model = (GGDataBase.getInstanse().getCophu(data.resKey)).ShallowCopy();
            temp.onUpdate(model);
        }
        else if (data is GemReward)
        {
            var model = (GGDataBase.getInstanse().getGem(data.resKey)).ShallowCopy();
            temp.onUpdate(model);
        }
        else
        {
            // Unknown Creator kinds destroy the popup, but the component reference is still
            // returned to the caller.
            Destroy(obj);
        }

        return temp;
    }

    /// <summary>
    /// Looks the model up by id in the user's data; only codes 3, 8 and 12 are handled here, and
    /// other codes destroy the popup.
    /// </summary>
    public static void showYourSelf(int creatorType, int id)
    {
        var obj = Util.createPrefabWithParent("Prefabs/InventoryScene/PopupItemInfor", Util.CanvasPopupPanel);

        var temp = obj.GetComponent<PopupItemInfor>();

        switch(creatorType)
        {
            case 3:
                {
                    var model = (UserModel.User.getItem(id));
                    temp.onUpdate(model);
                }
                break;
            case 8:
                {
                    var model = (UserModel.User.getKungFu(id));
                    temp.onUpdate(model);
                }
                break;
            case 12:
                {
                    var model = (UserModel.User.getCophu(id));
                    temp.onUpdate(model);
                }
                break;
            default:
                Destroy(obj);
                break;
        }
    }
}
