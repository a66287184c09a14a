using System.Collections.Generic;
using UnityEngine;
using melrano;

/// <summary>
/// Battle order screen: one card per slot. Tapping two cards swaps their heroes' slots. A changed
/// order is sent when the player leaves (NetController calls onSortHeroCardDone), and the scene
/// asked for is loaded once the server has taken it.
/// </summary>
public class SortCardScene : GameStateListener
{
	/// <summary>
	/// Card i shows the hero in slot i.
	/// </summary>
	public List<CardHeroSorting> m_LstCard;

	[HideInInspector]
	public bool sorted = false;

	CardHeroSorting mSelected;

	void Start()
	{
		foreach (CardHeroSorting card in m_LstCard) {
			card.onCardClick = onCardClick;
		}
		refreshAllSlot();
		GuideManager.getInstance().initGuideScene("SortCardScene");
	}

	public void refreshAllSlot()
	{
		mSelected = null;
		for (int i = 0; i < m_LstCard.Count; i++) {
			HeroModel hero = UserModel.getInstance().getHeroBattle(i);
			if (hero == null) {
				Util.hideGo(m_LstCard[i].gameObject);
				continue;
			}
			Util.showGo(m_LstCard[i].gameObject);
			m_LstCard[i].setHero(hero, i);
		}
	}

	void onCardClick(CardHeroSorting card)
	{
		if (mSelected == null) {
			mSelected = card;
			return;
		}
		if (mSelected != card) {
			HeroModel hero1 = UserModel.getInstance().getHero(mSelected.heroId);
			HeroModel hero2 = UserModel.getInstance().getHero(card.heroId);
			int slot = hero1.slotNumber;
			hero1.slotNumber = hero2.slotNumber;
			hero2.slotNumber = slot;
			sorted = true;
		}
		refreshAllSlot();
	}

	/// <summary>
	/// Sends the order as pairs of hero id and slot.
	/// </summary>
	public void onSortHeroCardDone()
	{
		CommonVector cv = new CommonVector();
		foreach (HeroModel hero in UserModel.getInstance().getHeroBattle()) {
			cv.aLong.Add(hero.id);
			cv.aLong.Add(hero.slotNumber);
		}
		sorted = false;
		GGHttpRequest.getInstance().SortHeroCard(cv);
	}

	public override void ProcessKEvent(int eventId, byte[] data)
	{
		base.ProcessKEvent(eventId, data);
		if (eventId == XConstant.ACTION_SORT_CARD && !string.IsNullOrEmpty(UserModel.User.nextScene)) {
			LoadScene(UserModel.User.nextScene);
		}
	}
}
