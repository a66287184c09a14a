using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One hero in a hero list; a tap passes the hero to onItemClickCallback.
/// </summary>
public class CardHeroItemScript : MonoBehaviour
{
	[SerializeField]
	private Image m_ImgHero;
	[SerializeField]
	private Image m_ImgBorder;
	[SerializeField]
	private Image m_ImgClass;
	[SerializeField]
	private Text m_TextName;
	[SerializeField]
	private Text m_TextLevel;
	[SerializeField]
	private Text m_TextStar;
	[SerializeField]
	private GameObject m_GoSoul;

	[HideInInspector]
	public HeroModel mHero;
	public OnPublicDataCallback onItemClickCallback;

	public void setData(HeroModel hero)
	{
		mHero = hero;
		m_ImgHero.sprite = Util.getSpriteHeroHead(hero.id);
		m_ImgBorder.sprite = Util.getHeroBorder(hero.classType);
		m_ImgClass.sprite = Util.getClassType(hero.classType);
		m_TextName.text = hero.name;
		m_TextLevel.text = "Cấp " + hero.level_hero;
		m_TextStar.text = hero.star + "";
	}

	/// <summary>
	/// Marks the card as a hero soul rather than the hero itself.
	/// </summary>
	public void setSoul(bool isSoul)
	{
		m_GoSoul.SetActive(isSoul);
	}

	public void onClick()
	{
		if (onItemClickCallback != null) {
			onItemClickCallback(mHero);
		}
	}
}
