/*
 * Fills a hero stat panel for a chosen level and lists the hero's four fate links. Attack, defence
 * and HP show the base value for that level, plus any bonus in green. The other stats come as
 * ready-made strings from the hero. fillParams is the only entry point: it writes every text
 * field, then uses three private checks to decide which fate lines turn green. Start and Update
 * are empty, so the panel changes only when fillParams is called again.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using System.Text;
/// <summary>
/// Stat panel that also lists fate bonuses, green when active and grey otherwise.
/// </summary>
public class HEParamScript : MonoBehaviour {
    [SerializeField]
    private Text m_TxtAtk;
    [SerializeField]
    private Text m_TxtHp;
    [SerializeField]
    private Text m_TxtDef;
    [SerializeField]
    private Text m_TxtAnger;
    [SerializeField]
    private Text m_TxtBaoKich;
    [SerializeField]
    private Text m_TxtNeTranh;
    [SerializeField]
    private Text m_TxtChinhXac;
    [SerializeField]
    private Text m_TxtPhongBao;
    [SerializeField]
    private Text m_TxtFate;

    /// <summary>
    /// Set at the start of fillParams and read there for the fate lookups; the parameter of the
    /// same name shadows it inside that method.
    /// </summary>
    private HeroModel hero;
    
    /// <summary>
    /// Overwrites every text field on each call. The level picks the base stats that the current
    /// totals are compared against.
    /// </summary>
    public void fillParams(HeroModel hero, int level) {

        this.hero = hero;

        //ATK
        int baseAtk = hero.getBaseAtk(level);
        // The bonus is the current total minus the level's base. For example, atk 150 with base
        // 120 shows "120+30" with 30 in green. A total of 120 or lower shows only "120", so a
        // negative difference is never displayed.
        int atkUp = hero.atk - baseAtk;

        if (atkUp > 0)
            m_TxtAtk.text = baseAtk + "+" + UIText.StringColor(atkUp + string.Empty, "green");
        else
            m_TxtAtk.text = baseAtk + string.Empty;

        //DEF
        int baseDef = hero.getBaseDef(level);
        int defUp = hero.def - baseDef;

        if (defUp > 0)
            m_TxtDef.text = baseDef + "+" + UIText.StringColor(defUp + string.Empty, "green");
        else
            m_TxtDef.text = baseDef + string.Empty;

        //HP
        int baseHp = hero.getBaseHp(level);
        int hpUp = hero.hp - baseHp;

        if (hpUp > 0)
            m_TxtHp.text = baseHp + "+" + UIText.StringColor(hpUp + string.Empty, "green");
        else
            m_TxtHp.text = baseHp + string.Empty;

        //noi luc
        m_TxtAnger.text = hero.getStrAngerPoint(level);

        // These stat strings are already formatted by HeroModel and are assigned unchanged.
        m_TxtBaoKich.text = hero.getStrBaoPoint(level);
        m_TxtNeTranh.text = hero.getStrNeTranhPoint(level);
        m_TxtChinhXac.text = hero.getStrChinhXacPoint(level);
        m_TxtPhongBao.text = hero.getStrPhongBaoPoint(level);

        //fate
        StringBuilder sb = new StringBuilder();
        // The lookups assume fate, item, kungfu and newfate each resolve to an entry; the results
        // are dereferenced directly.
        HeroModel fateHero1 = GGDataBase.getInstanse().getHero(this.hero.fate);
        bool isHero1Green = false;
        // A fate hero counts as active when in the battle formation or when checkFateBatQuai
        // accepts it.
        if (checkIfHeroOnBattleFormation(fateHero1.id) || Util.checkFateBatQuai(fateHero1.id))
        {
            isHero1Green = true;
        }
        // The lines run in a fixed order: first fate hero, item, kung fu, then second fate hero.
        // Each is prefixed with "- " and followed by a newline.
        sb.Append(makeFateRichText("- " + fateHero1.name, isHero1Green)).Append("\n");

        ItemModel itemFateHero = GGDataBase.getInstanse().getItem(hero.item);
        bool isItemGreen = false;
        // Items and kung fu match by resKey, so any copy of the same kind counts.
        if (checkIfHeroEquipItem(hero, itemFateHero.resKey))
        {
            isItemGreen = true;
        }
        sb.Append(makeFateRichText("- " + itemFateHero.name, isItemGreen)).Append("\n");
        
        KungFuModel kungfuFateHero = GGDataBase.getInstanse().getKungFu(hero.kungfu);
        bool isKungfuGreen = false;
        if (checkIfHeroEquipKungfu(hero, kungfuFateHero.resKey))
        {
            isKungfuGreen = true;
        }
        sb.Append(makeFateRichText("- " + kungfuFateHero.name, isKungfuGreen)).Append("\n");

        HeroModel fateHero2 = GGDataBase.getInstanse().getHero(this.hero.newfate);
        bool isHero2Green = false;
        if (checkIfHeroOnBattleFormation(fateHero2.id) || Util.checkFateBatQuai(fateHero2.id))
        {
            isHero2Green = true;
        }
        // The last line has no trailing newline.
        sb.Append(makeFateRichText("- " + fateHero2.name, isHero2Green));
        
        m_TxtFate.text = sb.ToString();
    }

    /// <summary>
    /// Wraps the input in a Unity rich-text colour tag: green when active, otherwise a fixed grey
    /// with full alpha. m_TxtFate must have rich text enabled for the tags to render rather than
    /// show literally.
    /// </summary>
    string makeFateRichText(string input, bool makeGreen)
    {
        if (makeGreen)
        {
            return "<color=\"green\">" + input + "</color>";
        }
        else
        {
            return "<color=\"#3A3B3BFF\">" + input + "</color>";
        }
    }

    /// <summary>
    /// Scans the battle list in a straight loop and returns on the first id match. An empty list
    /// returns false.
    /// </summary>
    bool checkIfHeroOnBattleFormation(int heroIdCheck)
    {
        // getHeroBattle(false) is used here for formation membership.
        List<HeroModel> heroList = UserModel.getInstance().getHeroBattle(false);
        foreach (HeroModel hero in heroList)
        {
            if (hero.id == heroIdCheck)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Compares resKey rather than identity, so any item of that kind in listItems matches. An
    /// empty list gives false.
    /// </summary>
    bool checkIfHeroEquipItem(HeroModel heroCheck, int itemResKeyCheck)
    {
        foreach (ItemModel item in heroCheck.listItems)
        {
            if (item.resKey == itemResKeyCheck)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Works the same as the item check, but over listKungfu.
    /// </summary>
    bool checkIfHeroEquipKungfu(HeroModel heroCheck, int kungfuResKeyCheck)
    {
        foreach (KungFuModel kungfu in heroCheck.listKungfu)
        {
            if (kungfu.resKey == kungfuResKeyCheck)
            {
                return true;
            }
        }
        return false;
    }

    // Use this for initialization
    void Start () {
	    
	}
	
    // Update is called once per frame
    void Update () {
	
    }
}
