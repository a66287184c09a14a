/*
 * Runs the gem upgrade popup. A target gem is chosen, material gems are moved from a scrollable
 * list into up to five slots, and the summed success percent with its VIP bonus is shown. arrId,
 * currentSlot, currentPercent and listGemUp are shared state. addGem, subGem and autoAddGem keep
 * the slots and the candidate list in step, and initData resets everything. collectGem sends the
 * slot ids to the server; ProcessKEvent handles the reply by removing consumed gems, applying the
 * new level and rebuilding the popup. ShowYourself creates the popup, stores the close callback
 * and loads the chosen gem.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using melrano;

public class PopupGemUpgrade : GameStateListener
{
    public Toggle checkBox;
    /// <summary>
    /// Driven by checkBox through CheckBoxEvent; true sorts candidates from highest level to
    /// lowest.
    /// </summary>
    private bool isDesc = false;
    public Image gemCollect;
    public Image iconStart;
    public Text labelStart;
    public Text labelPercent;
    public HorizontalPoolGroup scrollView;
    public Image[] listGem;

    private GameObject effectUpgrade;
    public GemSlot[] listSlot;
    private GemModel mGemCollect;
    /// <summary>
    /// One entry per slot, sized to listGem. 0 marks an empty slot, otherwise it holds a material
    /// gem id.
    /// </summary>
    private int[] arrId;
    /// <summary>
    /// Index of the slot the next addGem fills, or -1 when every slot is taken.
    /// </summary>
    private int currentSlot = 0;
    /// <summary>
    /// Raw success percent summed from slotted materials, capped at 100. The VIP bonus is applied
    /// only for display and in autoAddGem.
    /// </summary>
    private double currentPercent = 0;
    private bool waitting;

    private int m_GemId = -1;

    /// <summary>
    /// Candidate materials shown in the scroll view. Gems move out of it into slots and come back
    /// when removed.
    /// </summary>
    public List<GemModel> listGemUp = new List<GemModel>();

    /// <summary>
    /// Puts the slotted gem back into the candidate list, clears its slot, and recomputes the
    /// percent from the remaining slot ids instead of subtracting, so the cap at 100 cannot leave
    /// the total drifting.
    /// </summary>
    public void subGem(GemModel model)
    {
        for (int i = 0; i < arrId.Length; i++)
        {
            if (arrId[i] == model.id)
            {
                listGemUp.Add(model);
                currentSlot = i;
                Util.hideGo(listGem[i].gameObject);
                this.listGem[currentSlot].GetComponentInChildren<Text>().text = string.Empty;
                GemModel remmodel = UserModel.getInstance().getGem(model.id);
                arrId[currentSlot] = 0;
                currentPercent = 0;
                for (int j = 0; j < arrId.Length; j++)
                {
                    if (arrId[j] > 0)
                    {
                        GemModel gemModel = UserModel.User.getGem(arrId[j]);
                        currentPercent += gemModel.getPercent(mGemCollect.level);
                    }
                }
                if (currentPercent > 100)
                {
                    currentPercent = 100;
                }
                // Example: 60% with percentUpGem 10 shows "60% +6% Vip" followed by the VIP id.
                labelPercent.text = currentPercent.ToString("0") + "% <color='#00ff00'>+" + (currentPercent * UserModel.getInstance().percentUpGem / 100).ToString("0") + "% Vip " + UserModel.getInstance().baseInfo.vipId + "</color>";
                currentSlot = -1;
                // The loop keeps overwriting, so currentSlot ends at the highest-indexed empty
                // slot.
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
    /// <summary>
    /// Re-sorts the candidates by level in the direction set by isDesc and hands them to the scroll
    /// view.
    /// </summary>
    public void fillDataSort()
    {
        List<GemModel> listSort = new List<GemModel>();
        if (!isDesc)
        {
            listSort = listGemUp.OrderBy((obj) => obj.level).ToList();
        }
        else
        {
            listSort = listGemUp.OrderByDescending((obj) => obj.level).ToList();
        }
        scrollView.setAdapter(listSort.OfType<object>().ToList(), false);
    }
    public void CheckBoxEvent()
    {
        if (checkBox.isOn)
        {
            isDesc = true;
        }
        else
        {
            isDesc = false;
        }
        fillDataSort();
    }
    /// <summary>
    /// Slot indices above 4 are ignored, so at most five slots can be filled.
    /// </summary>
    public void addGem(GemModel mGem)
    {
        if (currentSlot == -1)
        {
            Toast.show("Số ngọc hợp thành đã đủ", 1.5f);
            return;
        }
        if (currentSlot <= 4)
        {
            arrId[currentSlot] = mGem.id;
            Util.showGo(listSlot[currentSlot].gameObject);
            listSlot[currentSlot].mGem = mGem;
            listGem[currentSlot].sprite = Util.createSpriteGem(mGem.resKey);
            listGem[currentSlot].GetComponentInChildren<Text>().text = string.Empty + mGem.level;
            // Adds this gem's contribution toward the target's level. Example: 70 + 40 becomes
            // 110, which is capped to 100.
            currentPercent += mGem.getPercent(mGemCollect.level);
            if (currentPercent > 100)
            {
                currentPercent = 100;
            }
            labelPercent.text = currentPercent.ToString("0") + "% <color='#00ff00'>+" + (currentPercent * UserModel.getInstance().percentUpGem / 100).ToString("0") + "% Vip " + UserModel.getInstance().baseInfo.vipId + "</color>";
            currentSlot = -1;
            for (int i = 0; i < arrId.Length; i++)
            {
                if (arrId[i] == 0)
                {
                    currentSlot = i;
                }
            }
            // Taking the gem out of the candidate list stops it being picked twice.
            listGemUp.Remove(mGem);
            fillDataSort();
        }

    }

    /// <summary>
    /// Đóng popup
    /// </summary>
    public void closePopup()
    {
        // The callback runs on every close, whether or not an upgrade happened.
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

    /// <summary>
    /// Hiển thị thông tin upgrade gem
    /// </summary>
    public void initData(int gemId)
    {
        // Full reset. The slots, percent and labels are cleared, the target is loaded, and the
        // candidate list is rebuilt from the user's gems. The label always reads 0% here because
        // currentPercent was just zeroed.
        m_GemId = gemId;
        arrId = new int[listGem.Length];
        currentSlot = 0;
        currentPercent = 0;
        for (int i = 0; i < listGem.Length; i++)
        {
            Util.hideGo(listGem[i].gameObject);
            this.listGem[i].GetComponentInChildren<Text>().text = string.Empty;
        }
        for (int i = 0; i < listSlot.Length; i++)
        {
            listSlot[i].mGem = null;
        }
        SetGemToUpgrade(gemId);
        labelPercent.text = "0% <color='#00ff00'>+" + currentPercent * UserModel.getInstance().percentUpGem / 100 + "% Vip " + UserModel.getInstance().baseInfo.vipId + "</color>";
        fillData();
    }

    /// <summary>
    /// Thay doi gem khac
    /// </summary>
    public void changeGem()
    {
        // The current target is excluded from the picker; the gem chosen there becomes the new
        // target through initData.
        List<int> exceptionList = new List<int>();
        exceptionList.Add(m_GemId);
        PopupListGem.ShowYourSelf(2, exceptionList, (data) =>
        {
            int id = (int)data;
            Debug.Log("------ Change to gem:" + id);
            initData(id);
        });
    }

    /// <summary>
    /// Upgrade Gem
    /// </summary>
	public void collectGem()
    {
        // Upgrading needs at least one visible material slot. The whole arrId, empty zeros
        // included, is sent along with the target id.
        bool check = false;
        for (int i = 0; i < listGem.Length; i++)
        {
            if (listGem[i].gameObject.activeSelf)
            {
                check = true;
                break;
            }
        }
        if (check)
        {
            GGHttpRequest.getInstance().GemUpgrade(mGemCollect.id, arrId);
        }
        else
        {
            Toast.show("Chưa có ngọc nguyên liệu hợp thành!", 1.5f);
        }
    }
    /// <summary>
    /// Hien thi hinh anh sau update
    /// </summary>
    private void ShowEffectUpgrade()
    {
        // The effect object is created once and shown again on later upgrades. Its callback lifts
        // the input block raised before the effect.
        if (effectUpgrade == null)
        {
            effectUpgrade = up_stock.ShowEffectUpStock(gemCollect.transform, .8f, .8f, (data) =>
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
    /// Set du lieu gem de upgrade
    /// </summary>
    private void SetGemToUpgrade(int gemId)
    {
        mGemCollect = UserModel.getInstance().getGem(gemId);
        gemCollect.sprite = Util.createSpriteGem(mGemCollect.resKey);
        gemCollect.GetComponentInChildren<Text>().text = string.Empty + mGemCollect.level;
        iconStart.sprite = Util.getSpriteIconByType(mGemCollect.point_type);
        // Shows the current point value followed by the gain expected at the next level.
        labelStart.text = mGemCollect.getCurrentPoint() + "<color='#00ff00'>+" + (mGemCollect.getNextPoint() - mGemCollect.getCurrentPoint()) + "</color>";
    }

    /// <summary>
    /// Hiển thị sách gem đủ điều kiện hiện tại
    /// </summary>
    public void fillData()
    {
        listGemUp.Clear();
        foreach (KeyValuePair<int, GemModel> item in UserModel.getInstance().dataGem)
        {
            GemModel mGem1 = item.Value;
            if (mGem1.idHero <= 0 && mGem1.id != mGemCollect.id)
            {
                listGemUp.Add(mGem1);
            }
        }
        List<GemModel> listSort = new List<GemModel>();
        listSort = listGemUp.OrderBy((obj) => obj.level).ToList();
        scrollView.setAdapter(listSort.OfType<object>().ToList(), true);
    }

    public System.Action mUpgradeSuccessCallback;

    private void Start()
    {
        // Each cell binds its gem and, when clicked, moves that gem into a slot through addGem.
        scrollView.howToUseCellData((GameObject go, object data) =>
        {
            GemItemUp itemup = go.GetComponent<GemItemUp>();
            itemup.initData((GemModel)data);
            itemup.onClickCallback((data1) =>
            {
                addGem((GemModel)data);
            });
        });
        // Repeats initData with the id stored by ShowYourself. If the full gem list has not been
        // loaded, it is requested here, and its GEM_LIST reply triggers another reset.
        initData(m_GemId);
        if (!UserModel.User.getAllGem)
        {
            GGHttpRequest.Http.getGemList();
        }
    }

    private void Update()
    {

    }

    public override void ProcessKEvent(int actionId, byte[] data)
    {
        base.ProcessKEvent(actionId, data);
        if (actionId == XConstant.GEM_LIST)
        {
            initData(m_GemId);
        }
        else if (actionId == XConstant.GEM_UPFGRADE)
        {

            // sound upgrade gem
            AudioClip clip = Resources.Load<AudioClip>("Sounds/effect/buff");
            GGSoundManager.Sound.playSFX(clip, false);

            // aLong[0] carries the new silver balance and aLong[1] the target's resulting level.
            CommonVector gemUp = GGHttpRequest.parse<CommonVector>(data);
            //remove gem reacttangle
            for (int i = 0; i < arrId.Length; i++)
            {
                if (arrId[i] > 0)
                {
                    UserModel.getInstance().removeGem(arrId[i]);
                }
            }
            int newLevel = (int)gemUp.aLong[1];
            // An unchanged level counts as a failure.
            if (newLevel == mGemCollect.level)
            {
                Toast.show("Thất bại", 1.5f);
            }
            else
            {
                Toast.show("Thành công", 1.5f);

                GemModel mGem = UserModel.getInstance().getGem(mGemCollect.id);
                mGem.level = newLevel;
                // An equipped gem also has its level updated in the hero's gem list, and the hero
                // is flagged for refresh.
                if (mGem.idHero > 0)
                {
                    UserModel.getInstance().getHero(mGem.idHero).needUpdate = true;
                    HeroModel mHero = UserModel.getInstance().getHero(mGem.idHero);
                    for (int i = 0; i < mHero.listGems.Count; i++)
                    {
                        if (mHero.listGems[i].id == mGemCollect.id)
                        {
                            mHero.listGems[i].level = newLevel;
                        }
                    }
                }
                // Input stays blocked until the effect's callback hides the block.
                BlockTarget.show();
                ShowEffectUpgrade();
            }
            UserModel.getInstance().baseInfo.silver = gemUp.aLong[0];
            initData(m_GemId);
        }
    }
    /// <summary>
    /// tu dong them ngọc
    /// </summary>
    public void autoAddGem()
    {
        // Integer total including the VIP bonus. Example: 50 with percentUpGem 10 gives 55, so
        // filling continues.
        int percent = (int)currentPercent + (int)(currentPercent * UserModel.getInstance().percentUpGem / 100);
        if (percent < 100)
        {
            List<GemModel> listSame = new List<GemModel>();
            List<GemModel> listNotSame = new List<GemModel>();
            List<GemModel> listSmallLevel = new List<GemModel>();
            int type = mGemCollect.point_type;

            // Only gems at or below the target's level qualify. Same-level gems are split by
            // whether their point_type matches the target's; lower levels go to a third list.
            for (int i = 0; i < listGemUp.Count; i++)
            {
                GemModel gemAdd = listGemUp[i];
                if (gemAdd.level <= mGemCollect.level)
                {
                    if (gemAdd.level == mGemCollect.level)
                    {
                        if (gemAdd.point_type == type)
                        {
                            listSame.Add(gemAdd);
                        }
                        else
                        {
                            listNotSame.Add(gemAdd);
                        }
                    }
                    else
                    {
                        listSmallLevel.Add(gemAdd);
                    }
                }
            }
            int percentTemp = 0;
            List<GemModel> listMaterial = new List<GemModel>();

            int count = 0;
            // Empty slots limit how many materials can be picked.
            for (int i = 0; i < arrId.Length; i++)
            {
                if (arrId[i] == 0)
                {
                    count++;
                }
            }
            for (int i = 0; i < listSame.Count; i++)
            {
                GemModel gemTemp = listSame[i];
                int p = (int)(gemTemp.getPercent(mGemCollect.level) + gemTemp.getPercent(mGemCollect.level) * UserModel.getInstance().percentUpGem / 100);
                // Greedy fill in list order, stopping at the first gem that would push the
                // bonus-inclusive total past 110 or that finds no free slot. Example: from 40 with
                // three gems worth 30 and three free slots, 70 and 100 pass but 130 stops the
                // loop, so two are taken.
                if (percent + percentTemp + p <= 110 && count > listMaterial.Count)
                {
                    percentTemp += p;
                    listMaterial.Add(gemTemp);
                }
                else
                {
                    break;
                }
            }
            for (int i = 0; i < listNotSame.Count; i++)
            {
                GemModel gemTemp = listNotSame[i];
                int p = (int)(gemTemp.getPercent(mGemCollect.level) + gemTemp.getPercent(mGemCollect.level) * UserModel.getInstance().percentUpGem / 100);
                if (percent + percentTemp + p <= 110 && count > listMaterial.Count)
                {
                    percentTemp += p;
                    listMaterial.Add(gemTemp);
                }
                else
                {
                    break;
                }
            }
            // Lower-level gems are used only if the total is still under 100, highest level first.
            if (percent + percentTemp < 100)
            {
                listSmallLevel = listSmallLevel.OrderByDescending((obj) => obj.level).ToList();
                for (int i = 0; i < listSmallLevel.Count; i++)
                {
                    GemModel gemTemp = listSmallLevel[i];
                    int p = (int)(gemTemp.getPercent(mGemCollect.level) + gemTemp.getPercent(mGemCollect.level) * UserModel.getInstance().percentUpGem / 100);
                    if (percent + percentTemp + p <= 110 && count > listMaterial.Count)
                    {
                        percentTemp += p;
                        listMaterial.Add(gemTemp);
                    }
                    else
                    {
                        break;
                    }
                }
            }
            for (int i = 0; i < listMaterial.Count; i++)
            {
                // addGem recalculates the displayed percent and the next free slot for each gem
                // picked.
                addGem(listMaterial[i]);
            }
        }

    }
    /// <summary>
    /// Show Popup
    /// </summary>
    public static void ShowYourself(int idGem, System.Action updateHeroCallback)
    {
        // The popup is created under the popup canvas; initData runs right away so the target is
        // loaded before Start.
        GameObject obj = Util.createPrefabWithParent("Prefabs/GemScene/PopupGemUpgrade", Util.CanvasPopupPanel);
        obj.GetComponent<PopupGemUpgrade>().mUpgradeSuccessCallback = updateHeroCallback;
        obj.GetComponent<PopupGemUpgrade>().initData(idGem);
    }
}
