/*
 * Shows one selectable hero head with a check mark and an optional team mark, and reports each
 * toggle through m_HeroSwitchCheckStateCb.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class HeroHeadLienDau : MonoBehaviour
{
	[SerializeField]
	HeroUIScript m_HeroUI;
	[HideInInspector]
	public bool m_Checked = false;
	public GameObject m_GoCheckMark;
	public Image m_ImageTeam;

	public HeroModel m_HeroModel;

	#region Delegate 

	public System.Action<bool, int> m_HeroSwitchCheckStateCb;

	#endregion

	public void fillData(HeroModel model)
	{
		m_HeroModel = model;
		m_HeroUI.turnOn();
		m_HeroUI.setIdHero(model.id);
		m_HeroUI.setItemAllTexture(100, model.resKey); 
		ClearHeadSelection();
	}

	public void ClearHeadSelection()
	{
		SetCheck(false);
		SetTeamId(-1);
	}

	public void SetCheck(bool check)
	{
		m_Checked = check;
		m_GoCheckMark.SetActive(check);
	}

	public void SetTeamId(int teamId)
	{
		if (teamId < 0) {
			m_ImageTeam.gameObject.SetActive(false);
		} else {
			// Team ids start at 0 while sprite names start at 1, so team 0 loads mark_team_1.
			int markTeamId = teamId + 1;
			m_ImageTeam.gameObject.SetActive(true);
			m_ImageTeam.sprite = Resources.Load<Sprite>("Images/LienDau/mark_team_" + markTeamId);
		}
	}

	public void ClickOnHeroHead()
	{
		// The state is flipped first, so the callback gets the new state and the hero id.
		SetCheck(!m_Checked);
		if (m_HeroSwitchCheckStateCb != null) {
			m_HeroSwitchCheckStateCb(m_Checked, m_HeroModel.id);
		}
	}

	void Start()
	{
	}
}
