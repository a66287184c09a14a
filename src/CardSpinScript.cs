using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One card of a slot machine reel; its id picks the picture.
/// </summary>
public class CardSpinScript : MonoBehaviour
{
	[SerializeField]
	private Image m_ImgCard;

	private int cardId;

	public void SetCardId(int id)
	{
		cardId = id;
		m_ImgCard.sprite = Util.createSprite("Images/Scene/MiniGame/card_" + id);
	}

	public int getCardId()
	{
		return cardId;
	}
}
