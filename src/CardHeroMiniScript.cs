using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Small hero card of the dungeon hero strip: head, HP bar, dead and checked marks. A tap passes
/// the card's model to onItemClickCallback.
/// </summary>
public class CardHeroMiniScript : MonoBehaviour
{
	[SerializeField]
	private Image m_ImgHero;
	[SerializeField]
	private Slider m_SliderHp;
	[SerializeField]
	private GameObject m_GoDead;
	[SerializeField]
	private GameObject m_GoCheck;

	private CardMiniModel mCard;
	public OnPublicDataCallback onItemClickCallback;

	public void initData(CardMiniModel card)
	{
		mCard = card;
		m_ImgHero.sprite = Util.getSpriteHeroHead(card.idHero);
	}

	public void setHp(long hp, long maxHp)
	{
		m_SliderHp.value = maxHp > 0 ? (float)hp / maxHp : 0f;
	}

	public void setDead(bool isDead)
	{
		m_GoDead.SetActive(isDead);
	}

	public void setCheck(bool isCheck)
	{
		m_GoCheck.SetActive(isCheck);
		if (mCard != null) {
			mCard.isCheck = isCheck;
		}
	}

	public void onClick()
	{
		// Slots that got no card carry nothing to choose.
		if (mCard != null && onItemClickCallback != null) {
			onItemClickCallback(mCard);
		}
	}
}
