/*
 * Lets the player raise one kung fu's level by feeding it other unequipped kung fu, then sends the
 * choice to the server and applies the result. initData, called from ShowYourself or changeKungFu,
 * picks the target, clears the material slots and fills the scroll list. Tapping a list cell calls
 * addKungFu, which moves that kung fu into a slot, and tapping a filled KungFuSlot calls subKungFu
 * to move it back. arrId, currentSlot and currentPercent hold the slot state these methods share,
 * and collectKungFu sends arrId, whose KUNGFU_UPGRADE reply updates the user model and resets the
 * popup.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using melrano;

public class KungFuSlot : MonoBehaviour
{
    public KungFuModel mKungFu;
    public PopupKungfuUpgrade mPopupUpgrade;

    /// <summary>
    /// Hands its kung fu back to the popup and clears the field, so a second tap on the same slot
    /// does nothing until addKungFu fills it again.
    /// </summary>
    public void subKungFu()
    {
        if (mKungFu != null
            && mPopupUpgrade != null)
        {
            mPopupUpgrade.subKungFu(mKungFu);
            mKungFu = null;
        }
    }

    void Start()
    {

    }

    void Update()
    {

    }

}

public class PopupKungfuUpgrade : GameStateListener
{
    public Image kungFuCollect;
    public Image iconStart;
    public Text labelStart;
    public Text labelLevel;
    public Text labelPercent;
    public HorizontalPoolGroup scrollView;
    public Image[] listKungFu;

    public Transform pointEffect;
    private GameObject effectUpgrade;

    public KungFuSlot[] listSlot;


    private KungFuModel mKungFuCollect;
    public List<KungFuModel> listKungfuUp = new List<KungFuModel>();
    /// <summary>
    /// Start reinitialises with this stored id, which ShowYourself sets through initData before
    /// Start runs.
    /// </summary>
    private int m_KungfuId = -1;
    /// <summary>
    /// One kung fu id per slot, parallel to listKungFu and listSlot, with 0 marking an empty slot;
    /// it is sent to the server as is, zeros included.
    /// </summary>
    private int[] arrId;
    private int currentSlot = 0;

    private double currentPercent = 0;

    public System.Action mUpgradeSuccessCallback;
    public Toggle checkBox;
    static double[,] kungfuValue = new double[,] { { 33.34, 16.67, 11.11 }, { 66.68, 33.34, 22.23 }, { 100d, 50d, 33.34 } };

    /// <summary>
    /// Gives the chance one material adds: the table entry for the material type (row) and target
    /// type (column), both offset by 2, doubled for each level the material is above the target and
    /// halved for each level below. A level 3, type 2 target with a level 5, type 3 material gives
    /// 66.68 * 4 = 266.72; types outside 2 to 4 fall outside the table.
    /// </summary>
    public static double getKungfuUpgradeRate(int upgradeLevel, int upgradeType, int kungfuLevel, int kungfuType)
    {
        double a = Mathf.Pow(2, Mathf.Abs(kungfuLevel - upgradeLevel));
        return kungfuLevel > upgradeLevel ? kungfuValue[kungfuType - 2, upgradeType - 2] * a : kungfuValue[kungfuType - 2, upgradeType - 2] / a;
    }

    private bool isDesc = false;
    public void CheckBoxEvent()
    {
        if (checkBox.isOn == true)
        {
            isDesc = true;
        }
        else
        {
            isDesc = false;
        }
        fillDataSort();
    }

    public void subKungFu(KungFuModel model)
    {
        // Finds the slot holding this kung fu, returns the model to the selectable list and
        // empties the slot.
        for (int i = 0; i < arrId.Length; i++)
        {
            if (arrId[i] == model.id)
            {
                this.listKungfuUp.Add(model);

                currentSlot = i;
                Util.hideGo(listKungFu[i].gameObject);
                listKungFu[currentSlot].GetComponentInChildren<Text>().text = string.Empty;
                KungFuModel popUpMKF = UserModel.getInstance().getKungFu(model.id);
                arrId[currentSlot] = 0;

                // The total is rebuilt from the slots still filled rather than reduced by one
                // rate, because the sum may have been capped at 100 and the removed share cannot
                // be subtracted back.
                currentPercent = 0;
                for (int j = 0; j < arrId.Length; j++)
                {
                    if (arrId[j] > 0)
                    {
                        KungFuModel kModel = UserModel.getInstance().getKungFu(arrId[j]);
                        currentPercent += getKungfuUpgradeRate(mKungFuCollect.level, mKungFuCollect.type, kModel.level, kModel.type);
                    }
                }
                if (currentPercent > 100)
                {
                    currentPercent = 100;
                }
                // Shows the capped total and, in green, the VIP bonus as that total times
                // percentUpVoCong over 100; 60% with percentUpVoCong 25 shows +15%.
                labelPercent.text = currentPercent.ToString("0") + "% " + "<color='#00ff00'>+" + (currentPercent * UserModel.getInstance().percentUpVoCong / 100d).ToString("0") + "% Vip " + UserModel.getInstance().baseInfo.vipId + "</color>";

                currentSlot = -1;
                // The last empty index wins, so after a removal the next addKungFu goes into the
                // highest free slot.
                for (int j = 0; j < arrId.Length; j++)
                {
                    if (arrId[j] == 0)
                    {
                        currentSlot = j;
                    }
                }
            }
        }
        fillDataSort();
    }
    public void fillDataSort()
    {
        List<KungFuModel> listSort = new List<KungFuModel>();
        if (!isDesc)
        {
            listSort = (from obj in listKungfuUp
                        orderby obj.level
                        select obj).ToList();
        }
        else
        {
            listSort = (from obj in listKungfuUp
                        orderby obj.level descending
                        select obj).ToList();

        }
        scrollView.setAdapter(listSort.OfType<object>().ToList(), false);
    }

    public void addKungFu(KungFuModel mKungFu)
    {
        // -1 means every slot is filled, so the player only gets a message; indexes above 4 fall
        // through both branches without a change.
        if (currentSlot == -1)
        {
            Toast.show("Số võ công hợp thành đã đủ", 1.5f);
            return;
        }
        else if (currentSlot <= 4)
        {
            arrId[currentSlot] = mKungFu.id;
            Util.showGo(listSlot[currentSlot].gameObject);
            listSlot[currentSlot].mKungFu = mKungFu;
            listKungFu[currentSlot].sprite = Util.createSpriteKungfu(mKungFu.resKey);
            currentPercent += getKungfuUpgradeRate(mKungFuCollect.level, mKungFuCollect.type, mKungFu.level, mKungFu.type);
            if (currentPercent > 100)
            {
                currentPercent = 100;
            }
            labelPercent.text = currentPercent.ToString("0") + "% " + "<color='#00ff00'>+" + (currentPercent * UserModel.getInstance().percentUpVoCong / 100d).ToString("0") + "% Vip " + UserModel.getInstance().baseInfo.vipId + "</color>";
            // Choosing the last empty index makes filling run from 0, then the last slot, then
            // downwards; with five slots the order is 0, 4, 3, 2, 1, then -1.
            currentSlot = -1;
            for (int j = 0; j < arrId.Length; j++)
            {
                if (arrId[j] == 0)
                {
                    currentSlot = j;
                }
            }

            // Removing the model from the list keeps the same kung fu from being picked twice;
            // subKungFu adds it back.
            this.listKungfuUp.Remove(mKungFu);
            fillDataSort();
        }
    }

    public void closePopup()
    {
        GetComponent<TweenPopup>().onHide(null, null);
        if (mUpgradeSuccessCallback != null)
        {
            mUpgradeSuccessCallback();
        }
        else
        {
            Debug.Log("------- NULL CALLBACK");
        }
    }
    public void changeKungFu()
    {
        List<int> listKungfuId = new List<int>();
        listKungfuId.Add(m_KungfuId);
        // Passes the current id to the gem list popup and reloads this popup with the id it
        // returns.
        PopupListGem.ShowYourSelf(8, listKungfuId, (data) =>
        {
            int newKungfuId = (int)data;
            Debug.Log("------ Change to kungfu:" + newKungfuId);
            initData(newKungfuId);
        });
    }
    public void collectKungFu()
    {
        // The upgrade request goes ahead if at least one slot image is visible.
        bool isEqual = false;
        for (int i = 0; i < listKungFu.Length; i++)
        {
            if ((listKungFu[i].gameObject.activeSelf == true))
            {
                isEqual = true;
                break;
            }
        }
        if (isEqual == true)
        {
            GGHttpRequest.getInstance().kungfuUpgrade(mKungFuCollect.id, arrId);
        }
        else
        {
            Toast.show("Chưa có võ công hợp thành!", 1.5f);
        }
    }
    //NETWORK
    public override void ProcessKEvent(int actionId, byte[] data)
    {
        base.ProcessKEvent(actionId, data);
        if (actionId == XConstant.KUNGFU_LIST)
        {
            initData(m_KungfuId);
        }
        else if (actionId == XConstant.KUNGFU_UPGRADE)
        {
            CommonVector cv = (CommonVector)GGHttpRequest.parse<CommonVector>(data);
            // Every fed material is removed from the user model whether the upgrade succeeded or
            // not.
            for (int i = 0; i < arrId.Length; i++)
            {
                if (arrId[i] > 0)
                {
                    UserModel.getInstance().removeKungFu(arrId[i]);
                }
            }
            // Index 1 of the reply is the target's new level and index 0 the player's silver; an
            // unchanged level counts as failure.
            int level = (int)cv.aLong[1];
            if (level == mKungFuCollect.level)
            {

                Toast.show("Thất bại", 1.5f);
            }
            else
            {
                Toast.show("Thành công", 1.5f);
                // The stored model and the copy in the owning hero's gem list both get the new
                // level, and the hero is flagged for update.
                KungFuModel mKungFu = UserModel.getInstance().getKungFu(mKungFuCollect.id);
                mKungFu.level = level;
                if (mKungFu.idHero > 0)
                {
                    UserModel.getInstance().getHero(mKungFu.idHero).needUpdate = true;
                    HeroModel hM = UserModel.getInstance().getHero(mKungFu.idHero);
                    for (int i = 0; i < hM.listGems.Count; i++)
                    {
                        if (hM.listGems[i].id == mKungFuCollect.id)
                        {
                            hM.listGems[i].level = level;
                        }
                    }
                }
                // BlockTarget stays shown until the callback given when the effect is first
                // created hides it.
                BlockTarget.show();
                ShowEffectUpgrade();

            }
            UserModel.getInstance().baseInfo.silver = cv.aLong[0];
            // Reinitialising with the same id clears the slots, reloads the target's new stats and
            // rebuilds the list without the consumed materials.
            initData(m_KungfuId);
        }
    }
    public void initData(int kungfuId)
    {
        m_KungfuId = kungfuId;
        // Each call starts from empty slots sized to listKungFu, so slot contents never carry over
        // to a new target.
        arrId = new int[listKungFu.Length];
        currentSlot = 0;

        currentPercent = 0;
        for (int i = 0; i < listKungFu.Length; i++)
        {
            Util.hideGo(listKungFu[i].gameObject);
            listKungFu[i].GetComponentInChildren<Text>().text = string.Empty;
        }

        for (int i = 0; i < listSlot.Length; i++)
        {
            listSlot[i].mKungFu = null;
        }
        SetKungfuToUpgrade(kungfuId);
        labelPercent.text = "0" + "% " + "<color='#00ff00'>+" + (currentPercent * UserModel.getInstance().percentUpVoCong / 100d).ToString("0") + "% Vip " + UserModel.getInstance().baseInfo.vipId + "</color>";
        fillData();
    }
    private void SetKungfuToUpgrade(int kungfuId)
    {
        mKungFuCollect = UserModel.getInstance().getKungFu(kungfuId);
        kungFuCollect.sprite = Util.createSpriteKungfu(mKungFuCollect.resKey);
        labelStart.text = mKungFuCollect.getCurrentPoint() + "%" + "<color='#00ff00'>+" + mKungFuCollect.rate + "%" + "</color>";
        labelLevel.text = "Cấp: " + mKungFuCollect.level;
        iconStart.sprite = Util.getSpriteIconByType(mKungFuCollect.point_type);
    }
    public void fillData()
    {
        listKungfuUp.Clear();
        foreach (KeyValuePair<int, KungFuModel> kpair in UserModel.getInstance().dataKungfu)
        {
            // Only kung fu not worn by a hero (idHero 0 or less) and not the target itself can be
            // fed.
            if (kpair.Value.idHero <= 0 && kpair.Value.id != mKungFuCollect.id)
            {
                listKungfuUp.Add(kpair.Value);
            }
        }
        List<KungFuModel> listSort = new List<KungFuModel>();
        listSort = (from obj in listKungfuUp
                    orderby obj.level  
                    select obj).ToList();
       
        // Sorts ascending by level here; fillDataSort, used after adds and removals, follows
        // isDesc.
        scrollView.setAdapter(listSort.OfType<object>().ToList(), true);
    }

    void Start()
    {
        // Each list cell shows the model's icon and level and, when tapped, moves that model into
        // the next free slot.
        scrollView.howToUseCellData((go, data) =>
        {
            var itemUI = go.GetComponent<ItemUIScript>();
            KungFuModel model = data as KungFuModel;
            itemUI.setLayoutElement(112, 112); // Kich thuoc BT
            itemUI.setItemAllTexture(8, model.resKey, model.type);
            itemUI.fillTextNum(model.level);
            itemUI.onClickCallback((a) =>
            {
                addKungFu(model);   
            });
        });
        initData(m_KungfuId);
       
        // If the user model lacks the full kung fu list, it is requested, and the KUNGFU_LIST
        // reply reruns initData with the stored id.
        if (UserModel.User.getAllKungfu == false)
        {
            GGHttpRequest.Http.getKungfuList();
        }
       
    }

    void Update()
    {

    }
    void ShowEffectUpgrade()
    {
       
        if (effectUpgrade == null)
        {
            effectUpgrade = up_stock.ShowEffectUpStock(pointEffect.transform,0.8f,0.8f,
                (data)=> 
                {
                    BlockTarget.hide();    
                });
        }
        else
        {
            Util.showGo(effectUpgrade);
        }
    }

    /// <summary>
    /// Creates the popup under the popup canvas, stores the callback closePopup later runs, and
    /// loads the given kung fu as target.
    /// </summary>
    public static void ShowYourself(int idGem, System.Action updateHeroCallback)
    {
        GameObject go = Util.createPrefabWithParent("Prefabs/GemScene/PopupKungfuUpgrade", Util.CanvasPopupPanel);
        go.GetComponent<PopupKungfuUpgrade>().mUpgradeSuccessCallback = updateHeroCallback;
        go.GetComponent<PopupKungfuUpgrade>().initData(idGem);
    }


}
