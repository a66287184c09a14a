using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// One team's formation: a card per hero placed on its slot. Dropping a card moves it to the
/// nearest slot, swapping with the card already there, and reports the new formation.
/// </summary>
public class PanelFormationLienDau : MonoBehaviour
{
	/// <summary>
	/// Cards, one per hero that can be placed; unused cards are hidden.
	/// </summary>
	public List<GameObject> m_LstGoCard;
	/// <summary>
	/// Slot positions in the cards' space; slot i sits at m_LstTfSlot[i].
	/// </summary>
	public List<RectTransform> m_LstTfSlot;

	public Action<TeamFormation> mFormationChangedCb;
	/// <summary>
	/// Cards can be dragged only while this is on; another player's formation is only shown.
	/// </summary>
	[HideInInspector]
	public bool m_AllowEdit = true;

	public void SetHeros(List<HeroModel> lstHero)
	{
		for (int i = 0; i < m_LstGoCard.Count; i++) {
			GameObject goCard = m_LstGoCard[i];
			CardHeroFormation card = goCard.GetComponent<CardHeroFormation>();
			if (i >= lstHero.Count) {
				card.m_HeroModel = null;
				card.m_HeroId = -1;
				Util.hideGo(goCard);
				continue;
			}
			Util.showGo(goCard);
			card.SetHeroInfo(lstHero[i], lstHero[i].slotNumber);
			card.SetCombatOrder(card.m_SlotIdx);
			card.SetCardPosition(m_LstTfSlot[card.m_SlotIdx].anchoredPosition);
			card.m_AllowDrag = m_AllowEdit;
			card.mHeroDropCallback = OnCardDrop;
		}
	}

	public TeamFormation GetTeamFormation()
	{
		TeamFormation teamFormation = new TeamFormation();
		teamFormation.SetListCardFormation(m_LstGoCard);
		return teamFormation;
	}

	void OnCardDrop(Vector2 point, GameObject goCard)
	{
		CardHeroFormation card = goCard.GetComponent<CardHeroFormation>();
		int nearest = 0;
		for (int i = 1; i < m_LstTfSlot.Count; i++) {
			if (Vector2.Distance(point, m_LstTfSlot[i].anchoredPosition) < Vector2.Distance(point, m_LstTfSlot[nearest].anchoredPosition)) {
				nearest = i;
			}
		}

		int oldSlot = card.m_SlotIdx;
		if (nearest != oldSlot) {
			foreach (GameObject goOther in m_LstGoCard) {
				CardHeroFormation other = goOther.GetComponent<CardHeroFormation>();
				if (goOther != goCard && goOther.activeSelf && other.m_SlotIdx == nearest) {
					other.SetSlotIndex(oldSlot);
					other.SetCombatOrder(oldSlot);
					other.MoveToPosition(m_LstTfSlot[oldSlot].anchoredPosition);
				}
			}
			card.SetSlotIndex(nearest);
			card.SetCombatOrder(nearest);
		}
		card.MoveToPosition(m_LstTfSlot[nearest].anchoredPosition);

		if (nearest != oldSlot && mFormationChangedCb != null) {
			mFormationChangedCb(GetTeamFormation());
		}
	}
}
