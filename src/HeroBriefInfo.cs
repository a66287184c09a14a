/*
 * Fills a hero summary card: icon and border from the hero's resource key and stone level, an
 * optional class image, the name, a formatted LC value, star toggles and the starOver badge. Start
 * shows placeholders only when ShowHeroInfo has not run first.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class HeroBriefInfo : BaseItemUI {

    [SerializeField]
    private Image m_ImageClass;
    [SerializeField]
    private Text m_TextName;
    [SerializeField]
    private Text m_TextLucChien;
    [SerializeField]
    private List<ToggleScript> m_ListGoStar;

    /// <summary>
    /// Set by ShowHeroInfo so Start does not overwrite real data with placeholders.
    /// </summary>
    private bool m_HasFillInfo = false;

    [SerializeField]
    private GameObject obj_mahoa;

    [SerializeField]
    private Text m_Mahoa;

    public void ShowHeroInfo(HeroModel heroModel) {
        m_HasFillInfo = true;
        ItemTexture itemTexture = BaseItemUI.parseFromType(100,heroModel.resKey,
                                                           heroModel.stone_level);
        
        m_ImgItem.sprite = itemTexture.iconSprite;
        m_ImgBorder.sprite = itemTexture.borderSprite;

        // The class image is optional in the inspector.
        if (m_ImageClass != null)
        {
            Util.showGo(m_ImageClass.gameObject);
            m_ImageClass.sprite = Util.getClassType(heroModel.classType);
        }
        
        m_TextName.text = heroModel.name;
        m_TextLucChien.text = "LC: " + Util.FormatThreeDot(heroModel.getLucChien());

        int maxport = m_ListGoStar.Count;
        int dstar = heroModel.star;
        int starOver = heroModel.starOver;
        for (int i = 0; i < maxport; i++)
        {
            // Toggle i is on when i+1 is at most star; with star 3 and five toggles, the first
            // three are on.
            bool state = (i+1) <= dstar;
            ToggleScript toggle = m_ListGoStar[i];
            if (state)
            {
                toggle.SetOn();
            }
            else
            {
                toggle.SetOff();
            }
        }

        // The badge is shown only for a positive starOver, with the count as its text.
        if (starOver > 0)
        {
            m_Mahoa.text = "" + starOver;
            Util.showGo(obj_mahoa);
        }
        else
        {
            Util.hideGo(obj_mahoa);
        }
    }

    void Start() {
        if (!m_HasFillInfo)
        {
            m_TextName.text = "___";
            m_TextLucChien.text = "___";
            foreach (ToggleScript o in m_ListGoStar)
            {
                o.SetOff();
            }
 
        }
    }
	
}
