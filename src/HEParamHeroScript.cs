/*
 * Fills a hero's stat labels for a given level. Attack, defense and HP show the base value, plus
 * the part above it in green. The other stats use the hero's ready-made strings.
 */
using UnityEngine;
using UnityEngine.UI;

// SCRIPT NAY DUNG CHO HERO
public class HEParamHeroScript : MonoBehaviour {
    [SerializeField]
    private Text m_TxtAtk;
    [SerializeField]
    private Text m_TxtHp;
    [SerializeField]
    private Text m_TxtDef;
    [SerializeField]
    private Text m_TxtAnger;
    [SerializeField]
    private Text m_TxtChinhXac;
    [SerializeField]
    private Text mTxtNeTranh;
    [SerializeField]
    private Text m_TxtChiMang;
    [SerializeField]
    private Text m_TxtPhongBao;

    private HeroModel hero;
    
    /// <summary>
    /// The bonus is the current stat minus the base for this level. With base 200 and attack 260
    /// the label reads 200+60, with the 60 in green. A bonus of zero or less shows only the base.
    /// </summary>
    public void fillParams(HeroModel hero, int level) {

        this.hero = hero;

        //ATK
        int baseAtk = hero.getBaseAtk(level);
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
		
	    // chinh xac
	    m_TxtChinhXac.text = hero.getStrChinhXacPoint(level);
		
		// ne tranh
	    mTxtNeTranh.text = hero.getStrNeTranhPoint(level);
		
		// bao kich
	    m_TxtChiMang.text = hero.getStrBaoPoint(level);
		
		// phong bao
	    m_TxtPhongBao.text = hero.getStrPhongBaoPoint(level);
    }

    string makeRichText(string input, bool makeGreen)
    {
        if (makeGreen)
        {
            return "<color=\"green\">" + input + "</color>";
        }
        else
        {
            return input;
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
