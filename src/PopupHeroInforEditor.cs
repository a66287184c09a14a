/*
 * Displays a hero's details in a popup and lets the user switch between four fate entries.
 * fillData must run first. It sets the text, sprites and stat bars, fills the title and
 * description strings for each slot through initStrDP, and computes the flags that drive each
 * slot's hover overlay and title colour. The click handlers then swap the shown title and
 * description and move the highlighted border, using those same strings and flags. upgradeHero
 * hands the stored heroID to the EditorScene on the object named "Script".
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class PopupHeroInforEditor : MonoBehaviour
{
    private int idHero;

    [SerializeField]
    private Text NameHero;
    [SerializeField]
    private Text NameClass;
    [SerializeField]
    private Image classHero;
    [SerializeField]
    private Image border;
    [SerializeField]
    private Image Avatar;
    [SerializeField]
    private Image BorderAva;
    [SerializeField]
    private Image Skill;
    [SerializeField]
    private Text NameSkill;
    [SerializeField]
    private Text DesSkill;

    [SerializeField]
    private Image Fate1;
    [SerializeField]
    private Image Fate2;
    [SerializeField]
    private Image Fate3;
    [SerializeField]
    private Image Fate4;
    [SerializeField]
    private Image Fate5;
    [SerializeField]
    private Text NameFate;
    [SerializeField]
    private Text DesFate;

    [SerializeField]
    private Image progessAtk;
    [SerializeField]
    private Image progessDef;
    [SerializeField]
    private Image progessHp;
    [SerializeField]
    private Image progessMana;

    [SerializeField]
    private Image dp_1;
    [SerializeField]
    private Image dp_2;
    [SerializeField]
    private Image dp_3;
    [SerializeField]
    private Image dp_4;

    [SerializeField]
    private Image hv_1;
    [SerializeField]
    private Image hv_2;
    [SerializeField]
    private Image hv_3;
    [SerializeField]
    private Image hv_4;

    [SerializeField]
    private Text upgrade;

    /// <summary>
    /// Title and description for fate slots 1 to 4, filled by initStrDP. Slots 2 to 4 keep empty
    /// strings unless their id is positive, and the click handlers treat an empty string as a
    /// disabled slot.
    /// </summary>
    private string dp1_desc_noitai = string.Empty;
    private string dp1_title_noitai = string.Empty;

    private string dp2_desc_noitai = string.Empty;
    private string dp2_title_noitai = string.Empty;

    private string dp3_desc_noitai = string.Empty;
    private string dp3_title_noitai = string.Empty;

    private string dp4_desc_noitai = string.Empty;
    private string dp4_title_noitai = string.Empty;

    /// <summary>
    /// Set to true when the user's own model for the shown id has a positive id; fillData never
    /// sets it back to false.
    /// </summary>
    public bool isCheckHero = false;
    int heroID = 0;

    /// <summary>
    /// Results of checkHeroFireTogether for the fate and newfate partners. They choose the title
    /// colour and whether the hover overlay on slots 1 and 4 is hidden.
    /// </summary>
    public bool isHFT1 = false;
    public bool isHFT4 = false;
    public bool isItemInList = false;
    public bool isKungfuInList = false;

    public void fillData(HeroModel data)
    {

        heroID = data.id;
        this.NameHero.text = data.name;

        int classType = data.classType;

        classHero.sprite = Util.getClassType(classType);

        BorderAva.sprite = Util.getSpriteBgrClassType(classType);
        Avatar.sprite = Util.getSpriteHeroCard(data.resKey);

        Skill.sprite = Util.createSpriteSkill(data.activeSkill.skillImage);

        this.NameClass.text = Util.getTextClassHero((classType));
        NameSkill.text = data.activeSkill.name;
        DesSkill.text = data.activeSkill.desc;

        /* Hiển thị progess ATK DEF HP MANA */
        progessAtk.fillAmount = data.sAtk / 30f;
        // Each bar divides by a fixed scale: 30 for attack above, then 10, 90 and 100. For
        // example, sDef 5 gives 0.5, and Image.fillAmount clamps anything past the scale to 1.
        progessDef.fillAmount = data.sDef / 10f;
        progessHp.fillAmount = data.sHp / 90f;
        progessMana.fillAmount = data.anger / 100f;

        HeroModel hero = UserModel.getInstance().getHero(data.id);
        if (hero.id > 0)
        {
            heroID = data.id;
            isCheckHero = true;
        }

        // initStrDP has to run before the next lines, because they copy slot 1's strings straight
        // into the fate panel; slot 1 is always shown selected first.
        initStrDP(data);

        // Slot 1 always gets a sprite, a hover state and the "on" border. Slots 2 to 4 are only
        // updated when their id is positive, and otherwise keep what the prefab shows.
        isHFT1 = checkHeroFireTogether(data.id, data.fate);
        DesFate.text = dp1_desc_noitai;
        NameFate.text = dp1_title_noitai;
        showHover(hv_1, isHFT1);
        showBorder(dp_1, true);
        setTextColor(isHFT1);
        Fate1.sprite = Util.getSpriteHeroHead(data.fate);
        if (data.item > 0)
        {
            Fate2.sprite = Util.getSpriteItem(data.item);
            showHover(hv_2, checkItemInList(data));
            showBorder(dp_2, false);
        }
        if (data.kungfu > 0)
        {
            Fate3.sprite = Util.getSpriteKungfu(data.kungfu);
            showHover(hv_3, checkKungfuInList(data));
            showBorder(dp_3, false);
        }
        if (data.newfate > 0)
        {
            isHFT4 = checkHeroFireTogether(data.id, data.newfate);
            Fate4.sprite = Util.getSpriteHeroHead(data.newfate);
            showHover(hv_4, isHFT4);
            showBorder(dp_4, false);
        }
    }

    /// <summary>
    /// Walks listKungfu comparing each resKey with mHero.kungfu and stops at the first match. The
    /// returned field is only ever set to true here, so a match from an earlier call keeps it true.
    /// </summary>
    public bool checkKungfuInList(HeroModel mHero)
    {
        foreach (KungFuModel k in mHero.listKungfu)
        {
            if (k.resKey == mHero.kungfu)
            {
                isKungfuInList = true;
                break;
            }
        }
        return isKungfuInList;
    }

    /// <summary>
    /// Same scan as checkKungfuInList, but it compares item ids with mHero.item. An empty list
    /// returns the field's current value.
    /// </summary>
    public bool checkItemInList(HeroModel mHero)
    {
        foreach (ItemModel mitem in mHero.listItems)
        {
            if (mitem.id == mHero.item)
            {
                isItemInList = true;
                break;
            }
        }
        return isItemInList;
    }

    public void onCancel()
    {
        destroyPopup();
    }

    /// <summary>
    /// Loads CatalougeScene only if it is not already the current scene, stores "HeroTab" in
    /// CatalougeSceneScript.back_Scene, then destroys this popup.
    /// </summary>
    public void onSearch()
    {

        if (!Game.Instance.netControl.isSameScene("CatalougeScene"))
        {
            Game.Instance.netControl.loadScene("CatalougeScene", true);
        }


        CatalougeSceneScript.back_Scene = "HeroTab";

        Destroy(this.gameObject);
    }

    public void destroyPopup()
    {
        Destroy(this.gameObject);
    }

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// White when check is false, yellow when true.
    /// </summary>
    public void setTextColor(bool check)
    {
        if (check == false)
        {
            NameFate.color = new Color(1f, 1f, 1f, 1f);
        }
        else
        {
            NameFate.color = new Color(1f, 1f, 0f, 1f);
        }
    }

    /// <summary>
    /// The overlay is hidden when check is true and shown when it is false. For example, an item
    /// found in the hero's list removes the hover on slot 2.
    /// </summary>
    public void showHover(Image hover, bool check)
    {
        bool active = !check;
        hover.gameObject.SetActive(active);
    }

    /// <summary>
    /// Always activates the border object, then picks the "on" or "off" sprite. The click handlers
    /// call it once per slot, so exactly one slot shows "on".
    /// </summary>
    public void showBorder(Image border, bool isActive)
    {
        border.gameObject.SetActive(true);
        if (isActive == true)
        {

            border.sprite = Util.createSprite("Images/Common/Border/dp_border_on");
        }
        else
        {
            border.sprite = Util.createSprite("Images/Common/Border/dp_border_off");
        }
    }

    public void duyenPhanClick()
    {
        string msg = "Duyên phận này sẽ được mở trong phiên bản tới";
        Toast.show(msg, 1.5f);
    }

    /// <summary>
    /// Slot 1 needs no emptiness check because initStrDP always fills its strings.
    /// </summary>
    public void duyenPhan1Click()
    {
        DesFate.text = dp1_desc_noitai;
        NameFate.text = dp1_title_noitai;
        setTextColor(isHFT1);
        showBorder(dp_1, true);
        showBorder(dp_2, false);
        showBorder(dp_3, false);
        showBorder(dp_4, false);
    }

    /// <summary>
    /// Does nothing while either slot 2 string is empty, that is, when the hero has no positive
    /// item id.
    /// </summary>
    public void duyenPhan2Click()
    {
        if (!dp2_desc_noitai.Equals(string.Empty) && !dp2_title_noitai.Equals(string.Empty))
        {
            DesFate.text = dp2_desc_noitai;
            NameFate.text = dp2_title_noitai;
            setTextColor(isItemInList);
            showBorder(dp_1, false);
            showBorder(dp_2, true);
            showBorder(dp_3, false);
            showBorder(dp_4, false);
        }
    }

    public void duyenPhan3Click()
    {
        if (!dp3_desc_noitai.Equals(string.Empty) && !dp3_title_noitai.Equals(string.Empty))
        {
            DesFate.text = dp3_desc_noitai;
            NameFate.text = dp3_title_noitai;
            setTextColor(isKungfuInList);
            showBorder(dp_1, false);
            showBorder(dp_2, false);
            showBorder(dp_3, true);
            showBorder(dp_4, false);
        }
    }

    /// <summary>
    /// Stays inactive unless initStrDP filled slot 4, which needs a positive newfate.
    /// </summary>
    public void duyenphan4Click()
    {
        if (!dp4_desc_noitai.Equals(string.Empty) && !dp4_title_noitai.Equals(string.Empty))
        {
            DesFate.text = dp4_desc_noitai;
            NameFate.text = dp4_title_noitai;
            setTextColor(isHFT4);
            showBorder(dp_1, false);
            showBorder(dp_2, false);
            showBorder(dp_3, false);
            showBorder(dp_4, true);
        }
    }

    /// <summary>
    /// Hands heroID to the EditorScene on the object named "Script". heroID is set by fillData and
    /// is 0 before that. The popup is then deactivated rather than destroyed.
    /// </summary>
    public void upgradeHero()
    {
        GameObject editor = GameObject.Find("Script");
        EditorScene script = editor.GetComponent<EditorScene>();
        script.updateHeroToSlot(heroID);
        gameObject.SetActive(false);


    }

    /// <summary>
    /// Runs two separate scans of the battle list, one for heroId and one for fate, and each adds
    /// at most 1, so the result is true only when both are present. For example, heroId 5 present
    /// and fate 9 absent gives 1, so false. When heroId equals fate and is present, both scans
    /// match, giving 2.
    /// </summary>
    public bool checkHeroFireTogether(int heroId, int fate)
    {
        int check = 0;
        List<HeroModel> arrayHeroBattle = UserModel.User.getHeroBattle(false);
        foreach (HeroModel h in arrayHeroBattle)
        {
            if (h.id == heroId)
            {
                check++;
                break;
            }
        }
        foreach (HeroModel h in arrayHeroBattle)
        {
            if (h.id == fate)
            {
                check++;
                break;
            }
        }


        if (check > 1)
        {
            return true;
        }
        return false;

    }

    /// <summary>
    /// Maps the item's pointType 0, 1 or 2 to a stat label; any other value gives an empty string.
    /// </summary>
    public string getTypeItem(int item)
    {

        int pointType = GGDataBase.getInstanse().getItem(item).pointType;

        string type = string.Empty;
        switch (pointType)
        {
            case 0:
                {
                    type = "công";
                    break;
                }
            case 1:
                {
                    type = "thủ";
                    break;
                }
            case 2:
                {
                    type = "máu";
                    break;
                }
        }
        return type;
    }

    /// <summary>
    /// Same mapping as getTypeItem, applied to the kungfu's point_type, with 7 as an extra case.
    /// </summary>
    public string getTypeKungFu(int kungfu)
    {
        int point_type = GGDataBase.getInstanse().getKungFu(kungfu).point_type;

        string type = string.Empty;

        switch (point_type)
        {
            case 0:
                {
                    type = "công";
                    break;
                }
            case 1:
                {
                    type = "thủ";
                    break;
                }
            case 2:
                {
                    type = "máu";
                    break;
                }
            case 7:
                {
                    type = "né tránh";
                    break;
                }
        }
        return type;

    }

    /// <summary>
    /// Slot 1 always gets the passive skill description and a title naming the fate partner looked
    /// up in GGDataBase. Slots 2 and 3 build a bonus sentence: itemBonus 10 with pointType 0 gives
    /// " Được 10% công".
    /// </summary>
    public void initStrDP(HeroModel mHero)
    {
        dp1_desc_noitai = mHero.pskilldesc;
        dp1_title_noitai = "Ra trận cùng " + GGDataBase.getInstanse().getHero(mHero.fate).name;

        Debug.Log(mHero.item + " " + mHero.kungfu);
        if (mHero.item > 0)
        {
            dp2_desc_noitai = " Được " + mHero.itemBonus + "% " + getTypeItem(mHero.item);
            dp2_title_noitai = "Trang bị " + GGDataBase.getInstanse().getItem(mHero.item).name;
        }

        if (mHero.kungfu > 0)
        {
            dp3_desc_noitai = " Được " + mHero.kungfuBonus + "% " + getTypeKungFu(mHero.kungfu);
            dp3_title_noitai = "Tu luyện " + GGDataBase.getInstanse().getKungFu(mHero.kungfu).name;
        }

        if (mHero.newfate > 0)
        {
            dp4_desc_noitai = mHero.newfatedesc;
            dp4_title_noitai = "Ra trận cùng " + GGDataBase.getInstanse().getHero(mHero.newfate).name;
        }

    }

    /// <summary>
    /// Creates the popup prefab under Util.CanvasPopupPanel and fills it through its
    /// HeroInfoPopupScript component, passing -1 as the second argument.
    /// </summary>
    public static void showYourSelf(HeroModel hero)
    {
        GameObject goForgeInfo = Util.createPrefabWithParent("Prefabs/EditorScene/PopupHeroInforEditor", Util.CanvasPopupPanel);
        goForgeInfo.GetComponent<HeroInfoPopupScript>().fillData(hero, -1);

    }



}
