using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The player's hero card in a dungeon fight: picture, HP bar and the dead mark.
/// </summary>
public class CardHeroAttackScript : MonoBehaviour
{
	[SerializeField]
	private Image m_ImgHero;
	[SerializeField]
	private Slider m_SliderHp;
	[SerializeField]
	private Text m_TextHp;
	[SerializeField]
	private GameObject m_GoDead;

	public void initData(CardMiniModel card)
	{
		m_ImgHero.sprite = Util.getSpriteHeroCard(card.idHero);
	}

	public void setHp(long hp, long maxHp)
	{
		m_SliderHp.value = maxHp > 0 ? (float)hp / maxHp : 0f;
		m_TextHp.text = hp + "/" + maxHp;
	}

	public void setDead(bool isDead)
	{
		m_GoDead.SetActive(isDead);
	}
}
