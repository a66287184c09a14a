/*
 * Popup for spending three experience items (ids 46, 47, 48) on the hero whose id is IdHero,
 * showing that hero's portrait, class, stars, level and exp bar. Start calls getTuiDo, and the
 * ITEM_TUIDO event that arrives in ProcessKEvent fills the three item counters and shows item 46's
 * name and description. currentItemExp (0, 1 or 2 for ids 46, 47, 48) is shared by the click
 * handlers and upgradeX1/upgradeX10. Use replies come back through ProcessKEvent, which refreshes
 * the counts and exp bar and compares the new level with the static PopupHeroEquip.m_lvl_current
 * to play a level-up effect.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class PopupExpUpgrade : GameStateListener
{
    /// <summary>
    /// Selected item index: 0, 1 and 2 map to ids 46, 47 and 48; any other value makes upgradeX1
    /// and upgradeX10 send nothing.
    /// </summary>
    public int currentItemExp = 0;
    public Image check1, check2, check3,
        bgr_item1, bgr_item2, bgr_item3,
        border1, border2, border3;
    public Text m_number1, m_number2, m_number3, m_level, m_Exp, nameHero;

    public Image m_bg_level;
    public Image m_img_hero, m_img_border, m_img_class;
    public Image m_star1, m_star2, m_star3, m_star4, m_star5;
    public int IdHero;
    public Text m_NameExp, m_DescExp;

    public GameObject m_obj_upgrade;

    void Start()
    {
        GGHttpRequest.Http.getTuiDo();

        // Starts with the first check mark shown, matching currentItemExp's initial 0.
        check1.gameObject.SetActive(true);
        check2.gameObject.SetActive(false);
        check3.gameObject.SetActive(false);
    }

    /// <summary>
    /// Sets the level label and fills the bar with exp over the level cap from
    /// UserModel.getExpHero; for example exp 150 with cap 600 gives fillAmount 0.25 and text
    /// "150/600".
    /// </summary>
    public void updataData(long exp, int v_level)
    {
        m_level.text = "Lv. " + v_level;
        long maxexp = UserModel.getExpHero(v_level);
        // exp is copied into a float so the division is floating-point; dividing two longs would
        // give 0 for any exp below the cap.
        float tilecur = exp;
        m_bg_level.fillAmount = tilecur / maxexp;
        m_Exp.text = exp + "/" + maxexp;
    }

    public void fillData(HeroModel hero)
    {
        m_img_hero.sprite = Util.getSpriteHeroHead(hero.resKey);
        m_img_border.sprite = Util.getHeroBorder(hero.classType);
        m_img_class.sprite = Util.getClassType(hero.classType);
        nameHero.text = hero.name;
        m_level.text = "Lv. " + hero.level_hero;

        long maxexp = UserModel.getExpHero(hero.level_hero);
        float tilecur = hero.exp_hero;
        m_bg_level.fillAmount = tilecur / maxexp;
        m_Exp.text = hero.exp_hero + "/" + maxexp;

        List<Image> list = new List<Image>();
        list.Add(m_star1);
        list.Add(m_star2);
        list.Add(m_star3);
        list.Add(m_star4);
        list.Add(m_star5);
        // All five stars are reset to off before the first hero.star are turned on, so star 3
        // lights stars 1 to 3; star must lie between 0 and 5 because the list holds five images.
        int num_star = hero.star;
        for (int i = 0; i < 5; i++)
        {
            list[i].sprite = Util.createSprite("Images/Common/Icon/star_off");
        }
        for (int k = 0; k < num_star; k++)
        {
            list[k].sprite = Util.createSprite("Images/Common/Icon/star_on");
        }
    }

    public void closeClick()
    {
        // Destroying the GameObject removes the whole popup.
        Destroy(gameObject);
    }

    /// <summary>
    /// Two-tap pattern: if item 46 is already selected, this sends a request to use one; otherwise
    /// it only selects it, moves the check mark and shows its name and description. clickExpVua and
    /// clickExpLon do the same for 47 and 48.
    /// </summary>
    public void clickExpNho()
    {
        if (currentItemExp == 0)
        {
            GGHttpRequest.getInstance().UseExpX1(IdHero, 46);
        }
        else
        {
            currentItemExp = 0;
            check1.gameObject.SetActive(true);
            check2.gameObject.SetActive(false);
            check3.gameObject.SetActive(false);

            ItemUseModel itemhero = GGDataBase.getInstanse().getItemUse(46);
            m_NameExp.text = "" + itemhero.name;
            m_DescExp.text = "" + itemhero.desc;
        }
    }

    public void clickExpVua()
    {
        if (currentItemExp == 1)
        {
            GGHttpRequest.getInstance().UseExpX1(IdHero, 47);
        }
        else
        {
            currentItemExp = 1;
            check1.gameObject.SetActive(false);
            check2.gameObject.SetActive(true);
            check3.gameObject.SetActive(false);

            ItemUseModel itemhero = GGDataBase.getInstanse().getItemUse(47);
            m_NameExp.text = "" + itemhero.name;
            m_DescExp.text = "" + itemhero.desc;
        }
    }

    public void clickExpLon()
    {
        if (currentItemExp == 2)
        {
            GGHttpRequest.getInstance().UseExpX1(IdHero, 48);
        }
        else
        {
            currentItemExp = 2;
            check1.gameObject.SetActive(false);
            check2.gameObject.SetActive(false);
            check3.gameObject.SetActive(true);

            ItemUseModel itemhero = GGDataBase.getInstanse().getItemUse(48);
            m_NameExp.text = "" + itemhero.name;
            m_DescExp.text = "" + itemhero.desc;
        }
    }

    /// <summary>
    /// Uses one of the selected item; upgradeX10 below sends the same choice through UseExpX10.
    /// </summary>
    public void upgradeX1()
    {
        if (currentItemExp == 0)
        {
            GGHttpRequest.getInstance().UseExpX1(IdHero, 46);
        }
        else if (currentItemExp == 1)
        {
            GGHttpRequest.getInstance().UseExpX1(IdHero, 47);
        }
        else if (currentItemExp == 2)
        {
            GGHttpRequest.getInstance().UseExpX1(IdHero, 48);
        }
    }

    public void upgradeX10()
    {
        if (currentItemExp == 0)
        {
            GGHttpRequest.getInstance().UseExpX10(IdHero, 46);
        }
        else if (currentItemExp == 1)
        {
            GGHttpRequest.getInstance().UseExpX10(IdHero, 47);
        }
        else if (currentItemExp == 2)
        {
            GGHttpRequest.getInstance().UseExpX10(IdHero, 48);
        }
    }

    void Update()
    {
    }


    public override void ProcessKEvent(int eventId, byte[] data)
    {
        base.ProcessKEvent(eventId, data);

        if (eventId == XConstant.ITEM_TUIDO)
        {
            // a holds the player's own count from UserModel, while b gives the item's name and
            // description from GGDataBase.
            ItemUseModel a = UserModel.getInstance().getItemUse(46);
            ItemUseModel b = GGDataBase.getInstanse().getItemUse(46);
            m_NameExp.text = "" + b.name;
            m_DescExp.text = "" + b.desc;
            m_number1.text = "" + a.count;
            ItemUseModel c = UserModel.getInstance().getItemUse(47);
            m_number2.text = "" + c.count;
            ItemUseModel d = UserModel.getInstance().getItemUse(48);
            m_number3.text = "" + d.count;
        }
        else if (eventId == XConstant.USE_EXP_POTION_1)
        {
            // The reply's aLong holds the remaining counts of items 46, 47 and 48 at indexes 0 to
            // 2, the hero's new level at 3 and its exp at 4.
            melrano.CommonVector vector = GGHttpRequest.parse<melrano.CommonVector>(data);
            int lvl = (int)vector.aLong[3];
            long exp = vector.aLong[4];
            int item1 = (int)vector.aLong[0];
            int item2 = (int)vector.aLong[1];
            int item3 = (int)vector.aLong[2];

            m_number1.text = "" + item1;
            m_number2.text = "" + item2;
            m_number3.text = "" + item3;
            updataData(exp, lvl);

            // Level-up check against the static level: if it holds 9 and the reply says 10, the
            // upgrade object is shown and the sound plays; storing 10 afterwards keeps a later
            // reply at level 10 from repeating the effect.
            if (PopupHeroEquip.m_lvl_current < lvl)
            {
                Util.showGo(m_obj_upgrade);
                AudioClip clip1 = Resources.Load<AudioClip>("Sounds/effect/kim");
                GGSoundManager.Sound.playSFX(clip1, false);
            }
            PopupHeroEquip.m_lvl_current = lvl;
        }
        else if (eventId == XConstant.USE_EXP_POTION_10)
        {
            // Same reply layout and handling as the single-use branch above.
            melrano.CommonVector vector = GGHttpRequest.parse<melrano.CommonVector>(data);
            int item1 = (int)vector.aLong[0];
            int item2 = (int)vector.aLong[1];
            int item3 = (int)vector.aLong[2];
            int lvl = (int)vector.aLong[3];
            long exp = (int)vector.aLong[4];

            m_number1.text = "" + item1;
            m_number2.text = "" + item2;
            m_number3.text = "" + item3;
            updataData(exp, lvl);

            if (PopupHeroEquip.m_lvl_current < lvl)
            {
                Util.showGo(m_obj_upgrade);
                AudioClip clip1 = Resources.Load<AudioClip>("Sounds/effect/kim");
                GGSoundManager.Sound.playSFX(clip1, false);
            }
            PopupHeroEquip.m_lvl_current = lvl;
        }
    }


}
