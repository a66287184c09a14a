using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// One equipment slot: locked, empty with an add button, or filled with an item icon, with an
/// optional notice mark and upgrade effect.
/// </summary>
public class ItemEquipScript : MonoBehaviour
{
    public bool isMe { get; set; }

    [SerializeField]
    private ItemUIScript m_ItemUI;
    [SerializeField]
    private GameObject m_GoNothing;
    [SerializeField]
    private GameObject m_GoLock;
    [SerializeField]
    private GameObject m_GoAdd;
    [SerializeField]
    private GameObject m_GoFlowing;
    [SerializeField]
    private GameObject m_GoMarkNotice;
    [SerializeField]
    private GameObject m_GoUpgradeEffect;
    
    // Level unlock
    public int levelUnlock { get; set; }

    // CreatorType:
    // item (type = 3), kungfu (type = 8), item (type = 12),...
    // idSlot: key of equipment
    public int creatorType { get; set; }
    public int id { get; set; }
    public int slotIndex { get; set; }

    /// <summary>
    /// Slots of another player's hero ignore lock and add clicks.
    /// </summary>
    public void onBtnClick(string type)
    {
        if (!isMe) return;
        if (type.Equals("lock"))
        {
            Toast.show("Bạn phải đạt cấp " + levelUnlock, 1.5f);
        } 
        else if (type.Equals("add"))
        {
            if (onAddClickCB != null)
            {
                onAddClickCB(new int[] { creatorType, slotIndex });
            }
        }
    }

    private void hideAll()
    {
        Util.hideGo(m_GoNothing);
        Util.hideGo(m_GoLock);
        Util.hideGo(m_GoAdd);
        Util.hideGo(m_GoFlowing);
        Util.hideGo(m_GoMarkNotice);
        m_ItemUI.turnOff();
    }

    public void showLock()
    {
        hideAll();
        Util.showGo(m_GoNothing);
        Util.showGo(m_GoLock);
    }

    /// <summary>
    /// Only hideAll clears the mark, so calling showMarkNotice without an earlier showLock,
    /// checkShowAdd or fillData adds to whatever is already shown.
    /// </summary>
    public void showMarkNotice()
    {
        Util.showGo(m_GoMarkNotice);
    }

    /// <summary>
    /// On upgrade item success callback
    /// </summary>
    public void showUpgradedEffect()
    {
        Util.showGo(m_GoUpgradeEffect);
    }

    /// <summary>
    /// Returns true only when the slot was switched to the add state, which callers use to decide
    /// whether to spend a notice mark.
    /// </summary>
    public bool checkShowAdd(int level)
    {
        // Check level user for show unlock and add button
        if (level >= levelUnlock)
        {
            hideAll();
            Util.showGo(m_GoNothing);
            Util.showGo(m_GoAdd);
            return true;
        }
        return false;
    }


    public void setFlowing(ItemModel item)
    {
        Util.setFlowing(m_GoFlowing, item);
    }

    //===========================================
    // Callback
    //===========================================
    public OnPublicDataCallback onItemClickCB = null;
    public OnPublicDataCallback onAddClickCB = null;

    public void onAddClickCallback(OnPublicDataCallback func)
    {
        onAddClickCB = func;
    }

    public void onItemClickCallback(OnPublicDataCallback func)
    {
        onItemClickCB = func;
        // For another player's hero a click only opens the info popup and never reaches the equip
        // callback.
        m_ItemUI.onClickCallback(delegate (object data) {
            if (!isMe)
            {
                PopupItemInfor.showYourSelf(creatorType, id);
                return;
            }
            if (onItemClickCB != null)
            {
                onItemClickCB(new int[] { id, creatorType, slotIndex });
            }
        });
    }

    // Hiển thị Thẻ giám định
    void showGiamDinh(List<IdentityInfo> lstIdentityInfo)
    {
      
        bool isGoldGiamDinh = false;
        if (lstIdentityInfo.Count > 0)
        {

            foreach (var info in lstIdentityInfo)
            {
                if (info.mIdentityType > 0)
                {
                    isGoldGiamDinh = true;
                    break;
                }
            }
        }
    }

    /// <summary>
    /// creatorType must be set before this call because the textures, the number shown and the
    /// notice check all depend on it.
    /// </summary>
    public void fillData(int id, int resKey, int border, int level)
    {
        this.id = id;
        hideAll();
        m_ItemUI.turnOn();
        m_ItemUI.setIdItem(id);
        m_ItemUI.setItemAllTexture(creatorType, resKey, border);
        if (creatorType == XConstant.COPHU_ID)
        {
            m_ItemUI.fillTextNum(-1);
        }
        else
        {
            m_ItemUI.fillTextNum(level);
        }
        
        // Check mark notice
        if (creatorType == XConstant.ITEM_TYPE_ID)
        { 
            // From item id check quality & grade to decide the notice mark
            ItemModel m = UserModel.User.getItem(id);
            // The mark shows when a free item of the same pointType has higher quality, or the
            // same quality and a higher point, than the worn one.
            int pointType = m.pointType;
            bool showMark = false;
            // Bắt đầu kiểm tra trang bị có chưa nếu có rồi thì bỏ qua
            foreach (KeyValuePair<int, ItemModel> each in UserModel.User.dataItem)
            {
                ItemModel item = each.Value;
                // Có gắn cho hero thì bỏ qua
                if (item.idHero > 0)
                {
                    continue;
                }
                // Kiểm tra item cùng nhóm thì mới kiểm tra
                // Nếu kém hon thì bỏ qua
                if (item.quality < m.quality)
                {
                    continue;
                }
                // Nếu khác Point type thì bỏ qua mà không so sánh
                // Tức nhiên chỉ so sánh Weapon với Weapon thôi chứ không
                // so sánh Weapon với Cap hay bất cứ part nào khác.
                if (item.pointType != pointType)
                {
                    continue;
                }
                // Bắt đầu kiểm tra quality lớn hơn hay enchan item grade lớn hơn thì đánh dấu icon mở rộng thôi.
                if (item.quality > m.quality
                    || (item.quality == m.quality && item.point > m.point))
                {
                    showMark = true;
                    break;
                }
            }
            // Show hay hide phụ thuộc điều kiện cụ thể
            if (showMark)
            {
                Util.showGo(m_GoMarkNotice);
            }
            else
            {
                Util.hideGo(m_GoMarkNotice);
            }

            // Hiển thị thẻ giám định
            showGiamDinh(m.mLstIdentityInfo);

            
        } else
        {
            Util.hideGo(m_GoMarkNotice);
        }
    }

    void Start()
    {
        
    }
    void Update()
    {
        // Check flowing item timeExp type item
        if (creatorType == XConstant.ITEM_TYPE_ID && id > 0)
        {
            ItemModel m = UserModel.User.getItem(id);
            if (m.timeExp > 0)
            {
                // Elapsed time is subtracted from timeExp every frame and clamped at 0, so the
                // countdown stops once it reaches zero.
                long tick = Timer.calculatingTimePass(m.timeExp.TimeNow);
                if (tick > 0)
                {
                    m.timeExp -= tick;
                    if (m.timeExp <= 0)
                    {
                        m.timeExp = 0;
                    }
                    // Call set flowing continiously
                    setFlowing(m);
                }
            }
        }
     }
}
