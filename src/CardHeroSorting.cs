using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Card of one battle hero on the sort screen; a tap is passed to the screen.
/// </summary>
public class CardHeroSorting : MonoBehaviour
{
	public int heroId;
	public Image imgHero;
	public Image imgIcon;
	[HideInInspector]
	public int slotIndex;
	public Action<CardHeroSorting> onCardClick;

	public void setHero(HeroModel hero, int slot)
	{
		heroId = hero.id;
		slotIndex = slot;
		imgHero.sprite = Util.getSpriteHeroCard(hero.id);
		imgIcon.sprite = Util.getClassType(hero.classType);
		GetComponent<Image>().sprite = Util.getSpriteBgrClassType(hero.classType);
	}

	public void onClick()
	{
		if (onCardClick != null) {
			onCardClick(this);
		}
	}
}
