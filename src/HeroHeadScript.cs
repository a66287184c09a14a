/*
 * Shows a hero's portrait and border, either from a HeroModel or from an id looked up in
 * GGDataBase.
 */
using UnityEngine;
using UnityEngine.UI;

public class HeroHeadScript : MonoBehaviour {

    [SerializeField]
    private Image m_ImageHero;
    [SerializeField]
    private Image m_ImageBorder;

	// Use this for initialization
	void Start () {
	}

    public void SetHero(HeroModel heroModel)
    {
        // A null model shows the empty-slot icon and the base border.
        if (heroModel == null)
        {
            m_ImageHero.sprite = Resources.Load<Sprite>("Images/Common/Icon/item_none");
            m_ImageBorder.sprite = Resources.Load<Sprite>("Images/Common/Border/hero_border_0");
        }
        else
        {
            // Uses parseFromType without the stone level argument, unlike HeroBriefInfo.
            BaseItemUI.ItemTexture itemTexture = BaseItemUI.parseFromType(100, heroModel.resKey);
            m_ImageHero.sprite = itemTexture.iconSprite;
            m_ImageBorder.sprite = itemTexture.borderSprite;
        }
    }

    public void SetHero(int heroId)
    {
        HeroModel heroModel = GGDataBase.getInstanse().getHero(heroId);
        SetHero(heroModel);
    }

	// Update is called once per frame
	void Update () {
	}
}
