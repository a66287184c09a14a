using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Battle test editor: ten slots, the first five for the player's team and the rest for the
/// enemy. The hero popup puts a hero into the current slot and the stats popup edits it.
/// </summary>
public class EditorScene : GameStateListener
{
	public const int TEAM_SIZE = 5;

	/// <summary>
	/// Card image of each slot.
	/// </summary>
	public List<Image> m_LstImgSlot;

	[HideInInspector]
	public int currentSlot;

	private HeroModel[] mSlotHeroes = new HeroModel[TEAM_SIZE * 2];

	public void onSlotClick(int slot)
	{
		currentSlot = slot;
	}

	public HeroModel getCurrentHero()
	{
		return mSlotHeroes[currentSlot];
	}

	/// <summary>
	/// Puts a copy of the database hero in the current slot, so edited stats stay with the slot.
	/// </summary>
	public void updateHeroToSlot(int heroId)
	{
		HeroModel hero = GGDataBase.getInstanse().getHero(heroId).ShallowCopy();
		hero.slotNumber = currentSlot % TEAM_SIZE;
		mSlotHeroes[currentSlot] = hero;
		fillData(currentSlot);
	}

	public void fillData(int slot)
	{
		HeroModel hero = mSlotHeroes[slot];
		if (hero == null) {
			Util.hideGo(m_LstImgSlot[slot].gameObject);
			return;
		}
		Util.showGo(m_LstImgSlot[slot].gameObject);
		m_LstImgSlot[slot].sprite = Util.getSpriteHeroCard(hero.id);
	}
}
