/*
 * One pooled grid cell of the inventory screen, filled through a setData overload for items, gems,
 * kung fu or cophu. Each overload stores a type code in currentType (3, 2, 8 or 12); initStateObj
 * reads it when changeMode switches between info and sell display, and Update reads it to refresh
 * items every frame. In sell mode a click toggles the checkbox and writes the choice to
 * ItemModel.isSell, which InventorySceneControll reads when selling. Otherwise a click opens an
 * upgrade or info popup.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using System;

public class ItemInventory : BaseItemUI
{
    private int currentType;

    public GameObject groupInfor;
    public GameObject flowing;
    public GameObject groupSell;

    public bool isSell = false;
    public Text labelName;
    public Text labelLevel;
    public Text labelPrice;
    public Image iconStart;
    public Image iconStart1;
    public Text labelStart;
    public Text labelStar1;
    public Text heroName;


    /// <summary>
    /// mItem holds any shown model; itemModel is set only by the ItemModel overload and is the one
    /// read for sell state and expiry.
    /// </summary>
    private Creator mItem;
    private ItemModel itemModel;

    public Toggle toggle;

    public GameObject m_GoGiamDinh;
    public List<Image> m_ListImageGiamDinh;
    public List<Text> m_ListTextGiamDinh;

    private int heroID;

    public void setSelected(bool state)
    {
        toggle.isOn = state;
    }

    /// <summary>
    /// Sell mode shows the checkbox group, hides the info group and restores the checkbox from
    /// itemModel.isSell.
    /// </summary>
    public void changeMode(int mode)
    {
        initStateObj();
        if (mode == InventorySceneControll.MODE_INFO)
        {
            groupSell.SetActive(false);
        }
        else if (mode == InventorySceneControll.MODE_SELL)
        {
            groupSell.SetActive(true);
            groupInfor.SetActive(false);
            setSelected(itemModel.isSell);
        }
    }

    public void initStateObj()
    {
        // Cophu (12) shows a second stat icon; types 2, 3 and 8 hide it. Any other code leaves
        // both objects as they were.
        switch (currentType)
        {
            case 2:
            case 3:
            case 8:
                {
                    groupInfor.SetActive(true);
                    iconStart1.gameObject.SetActive(false);
                    break;
                }
            case 12:
                {
                    groupInfor.SetActive(true);
                    iconStart1.gameObject.SetActive(true);
                    break;
                }
        }
    }

    public void setData(ItemModel mItem, bool hideGrButton = false)
    {
        this.mItem = mItem;
        this.itemModel = mItem;

        // Items pick their art by quality, while cophu use level, kung fu use type and gems a
        // fixed 1.
        ItemTexture texture = parseFromType(3, mItem.resKey, mItem.quality);

        labelName.text = mItem.name;
        labelLevel.text = mItem.level + "";
        labelPrice.text = Util.FormatVan(mItem.silverSell)+" bạc";
		advanceInfo (mItem);
        currentType = 3;
        m_ImgItem.sprite = texture.iconSprite;
        m_ImgBorder.sprite = texture.borderSprite;
        m_ImgMask.sprite = texture.maskSprite;
        iconStart.sprite = Util.getSpriteIconByType(mItem.pointType);

        if (mItem.idHero > 0)
        {
            heroName.text = GGDataBase.getInstanse().getHero(mItem.idHero).name;
        }
        else
        {
            heroName.text = string.Empty;
        }

        setSelected(mItem.isSell);
		Util.setFlowing (flowing, mItem);
		bool hasIdentity = false;
		// The identity block is shown only when at least one entry has a type above 0.
		if(mItem.mLstIdentityInfo.Count > 0){
			foreach(IdentityInfo info in mItem.mLstIdentityInfo){
				if(info.mIdentityType > 0){
					hasIdentity = true;
					break;
				}
			}
		}
		if(!hasIdentity){
			Util.hideGo(m_GoGiamDinh);
		}
		else{
			Util.showGo(m_GoGiamDinh);
			int count = m_ListImageGiamDinh.Count;
			// One slot per image, in list order; a slot is shown only if an entry exists at that
			// index with a nonzero type. With 3 images and entries of types [4, 0], only slot 0
			// shows.
			for(int i = 0; i < count; i++){
				IdentityInfo info = null;
				if(i < mItem.mLstIdentityInfo.Count){
					info = mItem.mLstIdentityInfo[i];
				}
				if(info != null && info.mIdentityType != 0){
					m_ListImageGiamDinh[i].gameObject.SetActive(true);
					m_ListImageGiamDinh[i].sprite = getSpriteIconIdentity(mItem.mLstIdentityInfo[i].mIdentityType);
					m_ListTextGiamDinh[i].text = mItem.mLstIdentityInfo[i].mPoint+"";
				}
				else{
					m_ListImageGiamDinh[i].gameObject.SetActive(false);
				}
			}
		}
    }
	/*
	 * Tiến công = 4
     * Phòng thủ = 5
     * Sinh lực  = 6
     * Chính xác = 9
     * Chí mạng = 7
     * Né tránh = 10
     * Phòng bạo = 8             
	 * */
	public static Sprite getSpriteIconIdentity(int type){
		// Types without a case here, such as 0 or 11, return null.
		if(type == 4){ 
			return Util.createSprite("Images/Common/Icon/icon_cong"); 
		} 
		else if(type == 5){ return Util.createSprite("Images/Common/Icon/icon_thu"); }
		else if(type == 6){ return Util.createSprite("Images/Common/Icon/icon_mau"); }
		else if(type == 9){ return Util.createSprite("Images/Common/Icon/icon_chinhxac"); }
		else if(type == 7){ return Util.createSprite("Images/Common/Icon/icon_chimang"); }
		else if(type == 10){ return Util.createSprite("Images/Common/Icon/icon_ne"); }
		else if(type == 8){ return Util.createSprite("Images/Common/Icon/icon_phongbao"); }
		else if(type == 2){ return Util.createSprite("Images/GiamDinh/icon_satthuongchuan"); }
		else if(type == 1){ return Util.createSprite("Images/GiamDinh/icon_phagiap"); }
		else if(type == 3){ return Util.createSprite("Images/GiamDinh/icon_mienchong"); }
		return null;
	}

    /// <summary>
    /// In sell mode a click acts as a checkbox press. Otherwise creator type 3 opens the upgrade
    /// popup, which receives this cell's reload callback.
    /// </summary>
    public void itemInfor()
    {
        if (groupSell.activeSelf)
        {
            toggle.isOn = !toggle.isOn;
            checkBoxSellSelected();
            return;
        }
        if (mItem.creatorType == 3)
        {
            PopupUpItem test = PopupUpItem.showYourSelf(itemModel).GetComponent<PopupUpItem>();
            test.upgradeSuccessCallback = this.m_UpgradeSuccessCallback;
        }
        else
        {
            PopupItemInfor popupInfor = PopupItemInfor.showYourSelf(mItem);

        }



    }

    public void setData(CoPhuModel mItem, bool hideGrButton = false)
    {
        this.mItem = mItem;

        ItemTexture texture = parseFromType(12, mItem.resKey, mItem.level);

        labelName.text = mItem.name;
        labelLevel.text = mItem.level + "";

        labelStart.text = mItem.point[0] + "%";
        labelStar1.text = mItem.point[1] + "%";

        currentType = 12;
        m_ImgItem.sprite = texture.iconSprite;
        m_ImgBorder.sprite = texture.borderSprite;
        // Cophu stat types are lowered by 1 before the icon lookup; the gem, kung fu and item
        // overloads pass their type as is. Only the first two stats are shown.
        iconStart.sprite = Util.getSpriteIconByType(mItem.point_type [0] - 1);
        iconStart1.sprite = Util.getSpriteIconByType(mItem.point_type [1] - 1);
        if (mItem.idHero > 0)
        {
            heroName.text = GGDataBase.getInstanse().getHero(mItem.idHero).name;
        }
        else
        {
            heroName.text = string.Empty;
        }
        flowing.SetActive(false);
        Util.hideGo(m_GoGiamDinh);
    }

    public void setData(GemModel mItem, bool hideGrButton = false)
    {
        this.mItem = mItem;

        ItemTexture texture = parseFromType(2, mItem.resKey, 1);

        labelName.text = mItem.name;
        labelLevel.text = mItem.level + "";
        labelStart.text = mItem.getCurrentPoint() + "";

        currentType = 2;
        m_ImgItem.sprite = texture.iconSprite;
        m_ImgBorder.sprite = texture.borderSprite;
        m_ImgMask.sprite = texture.maskSprite;

        iconStart.sprite = Util.getSpriteIconByType(mItem.point_type);
        if (mItem.idHero > 0)
        {
            heroName.text = GGDataBase.getInstanse().getHero(mItem.idHero).name;
        }
        else
        {
            heroName.text = string.Empty;
        }
        flowing.SetActive(false);
        Util.hideGo(m_GoGiamDinh);
    }

    public void setData(KungFuModel mItem, bool hideGrButton = false)
    {
        this.mItem = mItem;

        ItemTexture texture = parseFromType(8, mItem.resKey, mItem.type);

        labelName.text = mItem.name;
        labelLevel.text = mItem.level + "";
        labelStart.text = mItem.getCurrentPoint() + "%";

        currentType = 8;
        m_ImgBorder.sprite = texture.borderSprite;
        m_ImgItem.sprite = texture.iconSprite;

        iconStart.sprite = Util.getSpriteIconByType(mItem.point_type);
        if (mItem.idHero > 0)
        {
            heroName.text = GGDataBase.getInstanse().getHero(mItem.idHero).name;
        }
        else
        {
            heroName.text = string.Empty;
        }
        flowing.SetActive(false);
        Util.hideGo(m_GoGiamDinh);
    }

    /// <summary>
    /// Copies the toggle into itemModel.isSell: unchecking a selected cell clears it and checking
    /// sets it. isSell on the cell remembers the previous toggle state.
    /// </summary>
    public void checkBoxSellSelected()
    {
        if (isSell && !toggle.isOn)
        {
            itemModel.isSell = false;
        }

        isSell = toggle.isOn;
        if (isSell)
        {
            itemModel.isSell = true;
        }
    }

    public System.Action m_UpgradeSuccessCallback;

    void Start()
    {
        toggle.isOn = false;
    }

    /// <summary>
    /// Items with timeExp above 0 show their point scaled by the effectActive percent: point 200 at
    /// 150 gives 300, rounded by the "0" format.
    /// </summary>
    public void advanceInfo(ItemModel iM){
		if(iM.timeExp > 0){
			float advancedPoint = (float)iM.point * ((float)iM.effectActive/100);
			labelStart.text = advancedPoint.ToString("0");
		}
		else{
			labelStart.text = iM.point.ToString("0");
		}
	}

    void Update()
    {
		// Only item cells refresh each frame: expiry is passed to UserModel once time has run past
		// timeExp, and then the flowing state and stat text are redrawn.
		if (currentType == 3) {
			if(Timer.calculatingTimePass(itemModel.timeExp.TimeNow) > 0 && itemModel.timeExp > 0){
				UserModel.getInstance().updateItemExpTime(itemModel);
			}
		
			Util.setFlowing (flowing, itemModel);
			advanceInfo (itemModel);
		}
    }
}
