using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One of the five heroes picked for a fight; an id of 0 or less leaves the place empty.
/// </summary>
public class CardPvp : MonoBehaviour
{
	[SerializeField]
	private Image m_ImgHero;
	[SerializeField]
	private Image m_ImgClass;

	public void initHeroCard(int heroId)
	{
		if (heroId <= 0) {
			Util.hideGo(m_ImgHero.gameObject);
			Util.hideGo(m_ImgClass.gameObject);
			return;
		}
		HeroModel hero = GGDataBase.getInstanse().getHero(heroId);
		Util.showGo(m_ImgHero.gameObject);
		Util.showGo(m_ImgClass.gameObject);
		m_ImgHero.sprite = Util.getSpriteHeroCard(heroId);
		m_ImgClass.sprite = Util.getClassType(hero.classType);
	}
}
