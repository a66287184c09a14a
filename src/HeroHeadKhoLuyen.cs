/*
 * Fills a hero portrait with icon, border, class, star badge, health bar and death mark.
 * SetDefaultData hides the health bar and death mark only while ShowHeroInfo has not yet been
 * called, so it cannot wipe data that was already filled.
 */
using UnityEngine;
using UnityEngine.UI;

public class HeroHeadKhoLuyen : BaseItemUI {

	[SerializeField] private Image m_ImageClass;
	public GameObject m_GoImageDeath;
    [SerializeField] private GameObject obj_mahoa;
	[SerializeField] private Text m_Mahoa;
	[SerializeField] private Slider m_SliderHealth;

	private bool m_HasFillInfo = false;

	// Use this for initialization
	void Start () {
	
	}

	public void SetDefaultData ()
	{
		if ( !m_HasFillInfo )
		{
			m_GoImageDeath.SetActive(false);
			m_SliderHealth.gameObject.SetActive(false);
		}
	}

	public void ShowHeroInfo (HeroModel heroModel)
	{
		m_HasFillInfo = true;
		m_SliderHealth.gameObject.SetActive(true);
		BaseItemUI.ItemTexture itemTexture = BaseItemUI.parseFromType(100, heroModel.resKey, heroModel.stone_level, -1, false);
		m_ImgItem.sprite = itemTexture.iconSprite;
		m_ImgBorder.sprite = itemTexture.borderSprite;

		if(m_ImageClass != null)
		{
			Util.showGo(m_ImageClass.gameObject);
			m_ImageClass.sprite = Util.getClassType( heroModel.classType);
		}

		// The badge appears only for a positive starOver count.
		int showCount = heroModel.starOver;
		if(showCount > 0)
		{
			m_Mahoa.text = (showCount)+string.Empty;
			Util.showGo(obj_mahoa);
		} else {
			Util.hideGo(obj_mahoa);
		}

		// percentHp runs from 0 to 100, so 45 gives a slider value of 0.45; exactly 0 also shows
		// the death image.
		m_SliderHealth.value = heroModel.percentHp / 100f;

		m_GoImageDeath.SetActive(heroModel.percentHp == 0);
	}
}
