/*
 * Shows one mahoa skill of a hero: icon, name and level, the description with current and
 * next-level values put in, and the hero's remaining mahoa points. The upgrade button checks the
 * hero's points, the required total of skill levels and the max level, then sends
 * heroUpgradeSkill. When HERO_FULL_INFO arrives after such a request, the local level goes up by
 * one and the view is redrawn. The close button hides the popup and calls the close callback only
 * for the user's own hero.
 */
using System;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;

public class PopupMahoaInfo : GameStateListener
{
    [SerializeField]
    private Image m_ImgIcon;
    [SerializeField]
    private Text m_TxtPointLeft;
    [SerializeField]
    private Text m_TxtName;
    [SerializeField]
    private Text m_TxtDesc1;
    [SerializeField]
    private Text m_TxtUp;
    [SerializeField]
    private Text m_TxtDesc2;
    [SerializeField]
    private GameObject m_GoUpgrade;
    [SerializeField]
    private GameObject m_GoClose;

    /// <summary>
    /// Filled from showYourSelf's array: index 0 is the upgrade callback, index 1 the close
    /// callback; either may stay null.
    /// </summary>
    private OnPublicDataCallback onUpgradeCB;
    private OnPublicDataCallback onCloseCB;

    private int idHero;
    private SkillMaHoaModel mahoa;

    /// <summary>
    /// Set when an upgrade request is sent and cleared by fillData. Because ProcessKEvent redraws
    /// through fillData, only the first HERO_FULL_INFO after a request raises the level.
    /// </summary>
    private bool sendUpgradeSkill;

    /// <summary>
    /// Others can set it, but only this class can read it.
    /// </summary>
    public bool isMe
    {
        private get;
        set;
    }

    public void onBtnClick(string type)
    {
        if (type.Equals("upgrade"))
        {
            if (mahoa == null)
            {
                return;
            }
            // The hero is looked up on each click, so starPoint reflects the current user data.
            HeroModel hero = UserModel.User.getHero(idHero);
            if (hero.starPoint <= 0)
            {
                Toast.show("Tướng " + hero.name + " hiện tại không có điểm ma hóa nào!", 1.5f);
                return;
            }
            int totalSkillEquip = 0;
            // Ids below 101 count attack skill levels; all others count defense skill levels.
            // Example: attack skills at levels 2, 3 and 1 sum to 6, so with reqPoint 8 the toast
            // asks for 2 more.
            if (mahoa.id < 101)
            {
                totalSkillEquip = 0;
                for (int i = 0; i < hero.lstAtkSkill.Count; i++)
                {
                    totalSkillEquip = totalSkillEquip + hero.lstAtkSkill[i].level;
                }
            }
            else
            {
                totalSkillEquip = 0;
                for (int i = 0; i < hero.lstDefSkill.Count; i++)
                {
                    totalSkillEquip = totalSkillEquip + hero.lstDefSkill[i].level;
                }
            }
            if (totalSkillEquip >= mahoa.reqPoint)
            {
                // At max level the click only shows the message and hides the button; no request
                // is sent.
                if (mahoa.level >= mahoa.maxLevel)
                {
                    m_TxtDesc2.text = "Kỹ năng đã đạt cấp tối đa!";
                    m_GoUpgrade.hideGo();
                }
                else
                {
                    // The upgrade callback gets {idHero, mahoa.id} before the request is sent, so
                    // it does not wait for the server to accept.
                    if (onUpgradeCB != null)
                    {
                        onUpgradeCB(new int[] { idHero, mahoa.id });
                    }
                    GGHttpRequest.Http.heroUpgradeSkill(idHero, mahoa.id);
                    sendUpgradeSkill = true;
                }
            }
            else
            {
                Toast.show("Yêu cầu cộng thêm " + (mahoa.reqPoint - totalSkillEquip) + " điểm vào kĩ năng trước", 1.5f);
            }
        }
        else if (type.Equals("close"))
        {
            // The close callback, with idHero, runs only when the popup shows the user's own hero.
            if (onCloseCB != null && isMe)
            {
                onCloseCB(idHero);
            }
            onCloseUI();
        }
    }
    /// <summary>
    /// đóng ui
    /// </summary>
    private void onCloseUI()
    {
        GetComponent<TweenPopup>().onHide();
    }
    /// <summary>
    /// Chỉnh đổi tương ứng với text, nút trên mỗi bản tin
    /// </summary>
    /// <param name="isMe"></param>
    /// <param name="idHero"></param>
    /// <param name="mahoa"></param>
    public void fillData(bool isMe, int idHero, SkillMaHoaModel mahoa)
    {
        // Stored so that ProcessKEvent can redraw with the same arguments.
        this.isMe = isMe;
        this.idHero = idHero;
        this.mahoa = mahoa;
        // Both buttons are shown first and the upgrade button is hidden again case by case,
        // because fillData runs again on the same object after an upgrade.
        m_GoUpgrade.showGo();
        m_GoClose.showGo();
        // nếu không phải là chính tướng đang dung
        if (!isMe)
        {
            m_GoUpgrade.hideGo();
            m_TxtPointLeft.text = string.Empty;
        }
        else
        {
            HeroModel hero = UserModel.User.getHero(idHero);
            m_TxtPointLeft.text = "Còn lại: " + UIText.StringColor("" + hero.starPoint, "yellow") + "\nđiểm ma hóa.";
            if (hero.starPoint <= 0)
            {
                m_GoUpgrade.hideGo();
            }
        }
        sendUpgradeSkill = false;
        m_ImgIcon.sprite = Util.getSpriteDevilMode(mahoa.id, true);  // ảnh loại ma hóa
        m_TxtName.text = mahoa.skillName + " cấp " + mahoa.level;
        // Level 0 shows 0 now and point as the next value. Otherwise current = point + (level - 1)
        // * rate and next = current + rate. Example: point 10, rate 2, level 3 gives 14 now and 16
        // next.
        float pointDisplay = 0;
        if (mahoa.level > 0)
        {
            pointDisplay = mahoa.point + ((mahoa.level - 1) * mahoa.rate);
        }
        float pointNextDisplay = mahoa.point;
        if (mahoa.level > 0)
        {
            pointNextDisplay = pointDisplay + mahoa.rate;
        }
        // Every "@" in the description is replaced by the value.
        m_TxtDesc1.text = Regex.Replace(mahoa.desc, "\\@", "" + pointDisplay);
        if (mahoa.level >= mahoa.maxLevel)
        {
            m_TxtDesc2.text = "Đã đạt cấp tối đa";
            m_GoUpgrade.hideGo();
        }
        else
        {
            m_TxtDesc2.text = Regex.Replace(mahoa.desc, "\\@", "" + pointNextDisplay);
        }
    }

    public override void ProcessKEvent(int eventId, byte[] data)
    {
        base.ProcessKEvent(eventId, data);

        if (eventId == XConstant.HERO_FULL_INFO)
        {
            if (sendUpgradeSkill)
            {
                // The level is raised locally, not read from the payload, and the redraw clears
                // sendUpgradeSkill.
                mahoa.level++;
                fillData(isMe, idHero, mahoa);
                Toast.show("Nâng cấp thành công!", 1.5f);
            }
        }
    }

    /// <summary>
    /// Fills the view first and assigns callbacks afterwards; a short or null array leaves the
    /// missing callbacks null.
    /// </summary>
    public static void showYourSelf(bool isMe, int idHero, SkillMaHoaModel mahoa, OnPublicDataCallback[] onActionCallback = null)
    {
        GameObject go = Util.createPrefabWithParent("Prefabs/Scene/Equip/PopupMahoaInfo", Util.CanvasPopupPanel);
        PopupMahoaInfo script = go.GetComponent<PopupMahoaInfo>();
        script.fillData(isMe, idHero, mahoa);
        if (onActionCallback != null)
        {
            if (onActionCallback.Length > 0)
            {
                script.onUpgradeCB = onActionCallback[0];
            }
            if (onActionCallback.Length > 1)
            {
                script.onCloseCB = onActionCallback[1];
            }
        }
    }
    // Use this for initialization
    void Start()
    {

    }
    // Update is called once per frame
    void Update()
    {

    }
}
