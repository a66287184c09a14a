/*
 * Drives the defense team editor and defines the formation data it sends. LoadTeamDef takes the
 * three defense teams held by PanelLiendau and redraws the open tab. Edits in the formation panel,
 * the hero selection popup or the save button send the current tab's TeamFormation to the server
 * as a defense team. TeamFormation keeps its slots sorted by hero id, so two formations with the
 * same heroes compare slot by slot in IsFormationEquals.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class GroupLienDauDef : MonoBehaviour
{
	public PanelLiendau m_PanelLienDau;
	public PanelFormationLienDau m_FormationDef;

	[HideInInspector]
	public GameObject m_GoPopupSelectHeros;
	public GameObject m_GoButtonSaveTeam;
	public TabsTeamLd m_TabsTeam;

	List<List<HeroModel>> m_LstTeamDef = new List<List<HeroModel>>();
	List<HeroModel> m_LstAllHeros = new List<HeroModel>();

	/// <summary>
	/// -1 means no tab is selected, and OnFormationChanged then sends nothing.
	/// </summary>
	[HideInInspector]
	public int m_CurrentTabIdx = -1;
	bool m_ForceReloadFormation = false;


	void Start()
	{
		Debug.Log("------ Start panel lien dau def");
		m_TabsTeam.m_TabClickCb = TabTeamClick;
		// Shown when the tab control reports a tab switch while switching is disabled.
		m_TabsTeam.m_SwitchTabWhenDisableCb = () => { Toast.show("Cần lưu đội hình đã sửa đổi", 1.5f); };
		m_FormationDef.mFormationChangedCb = OnFormationChanged;
	}

	public void OnFormationChanged(TeamFormation teamFormation)
	{
		Debug.Log("---------- Save formation for team : " + m_CurrentTabIdx);

		if (m_CurrentTabIdx >= 0) {
			TeamFormation teamFormationNew = m_FormationDef.GetTeamFormation();
			GGHttpRequest.getInstance().liendauSaveFormationTeam((int)Utils.TYPE_ListTeam.DEFENSE, m_CurrentTabIdx, teamFormationNew);
		}
	}

	public  void LoadTeamDef()
	{
		// Shares the panel's list instance, so later edits to that instance are seen here, but a
		// new list assigned to the panel is not.
		m_LstTeamDef = m_PanelLienDau.m_LstHeroTeamDef;
		if (m_CurrentTabIdx >= 0) {
			Debug.Log("----- set list def heros to tab");
			TabTeamClick(m_CurrentTabIdx);
		}
	}

	public void TabTeamClick(int tabIdx)
	{
		// A repeat click on the open tab is ignored unless ListHerosSelected has just set the
		// reload flag.
		if (m_CurrentTabIdx == tabIdx && !m_ForceReloadFormation) {
			return;
		}
		m_ForceReloadFormation = false;

		Debug.Log("------ Tab team click : " + tabIdx);

		m_CurrentTabIdx = tabIdx;

		// An index past the loaded teams leaves no tab selected, so OnFormationChanged stops
		// saving.
		if (tabIdx >= m_LstTeamDef.Count) {
			m_CurrentTabIdx = -1;
			return;
		}

		m_FormationDef.SetHeros(m_LstTeamDef[tabIdx]);
	}

	public void ButtonGoToSelectClick()
	{
		if (m_GoPopupSelectHeros == null) {
			m_GoPopupSelectHeros = Instantiate(Util.createPrefab("Prefabs/Scene/QuanDoanh/PopupGridSelectHeros")) as GameObject;

			m_GoPopupSelectHeros.transform.SetParent(Util.CanvasPopupPanel);
			m_GoPopupSelectHeros.name = "PopupGridSelectHeros";
		}

		PopupGridSelectHeros popupGridSelectHeros = m_GoPopupSelectHeros.GetComponent<PopupGridSelectHeros>();
		popupGridSelectHeros.LoadAllHeros();
		popupGridSelectHeros.ClearHeadSelection();
		popupGridSelectHeros.m_ListSelectHerosCb = ListHerosSelected;

		m_GoPopupSelectHeros.SetActive(true);

		// Needs all three defense teams loaded. The open tab's heroes start checked, and the other
		// teams are passed with their index.
		for (int i = 0; i < 3; i++) {
			if (m_CurrentTabIdx == i) {
				popupGridSelectHeros.SetListHerosCheck(m_LstTeamDef[i]);
			} else {
				popupGridSelectHeros.SetListHerosOtherTeam(i, m_LstTeamDef[i]);
			}
		}
	}

	public void ListHerosSelected(List<int> lstHeroIdCheck)
	{
		TeamFormation teamFormationNew = new TeamFormation();
		// Reads the first five selected ids as slots 0 to 4, so the list must hold at least five.
		for (int i = 0; i < 5; i++) {
			teamFormationNew.mLstHeroSlot.Add(new HeroSlotInfo(lstHeroIdCheck[i], i));
		}

		m_ForceReloadFormation = true;
		GGHttpRequest.getInstance().liendauSaveFormationTeam((int)Utils.TYPE_ListTeam.DEFENSE, m_CurrentTabIdx, teamFormationNew);
	}

	public void ButtonBackClick()
	{
		m_PanelLienDau.ShowGroupMain();
	}

	public void ButtonSaveClick()
	{
		Debug.Log("--------- Call save formation here");
		TeamFormation teamFormationNew = m_FormationDef.GetTeamFormation();
		GGHttpRequest.getInstance().liendauSaveFormationTeam((int)Utils.TYPE_ListTeam.DEFENSE, m_CurrentTabIdx, teamFormationNew);
	}

	void Update()
	{

	}
}

public class HeroSlotInfo
{
	public int mHeroId = -1;
	public int mSlotIdx = -1;

	public HeroSlotInfo(int heroId, int slotIdx)
	{
		mHeroId = heroId;
		mSlotIdx = slotIdx;
	}
}

public class TeamFormation
{
	public List<HeroSlotInfo> mLstHeroSlot = new List<HeroSlotInfo>();

	public TeamFormation()
	{
		
	}

	public void SetListHeroModel(List<HeroModel> lstModel)
	{
		mLstHeroSlot.Clear();
		foreach (var model in lstModel) {
			mLstHeroSlot.Add(new HeroSlotInfo(model.id, model.slotNumber));
		}

		// Sorting by hero id gives a fixed order: hero 7 in slot 2 and hero 3 in slot 0 become
		// (3,0), (7,2).
		mLstHeroSlot.Sort(delegate(HeroSlotInfo h1, HeroSlotInfo h2) {
			if (h1.mHeroId < h2.mHeroId) {
				return -1;
			} else if (h1.mHeroId == h2.mHeroId) {
				return 0;
			} else {
				return 1;
			}
		});
	}

	public void SetListCardFormation(List<GameObject> lstGoCardFormation)
	{
		mLstHeroSlot.Clear();
		foreach (var goCard in lstGoCardFormation) {
			// Hidden cards and cards without a hero add no slot, so the list can hold fewer than
			// five entries.
			if (!goCard.activeSelf) {
				continue;
			}
			CardHeroFormation cardFormation = goCard.GetComponent<CardHeroFormation>();
			if (cardFormation.m_HeroModel != null) {
				mLstHeroSlot.Add(new HeroSlotInfo(cardFormation.m_HeroModel.id, cardFormation.m_SlotIdx));
			}
		}

		mLstHeroSlot.Sort(delegate(HeroSlotInfo h1, HeroSlotInfo h2) {
			if (h1.mHeroId < h2.mHeroId) {
				return -1;
			} else if (h1.mHeroId == h2.mHeroId) {
				return 0;
			} else {
				return 1;
			}
		});
	}

	public bool IsFormationEquals(TeamFormation teamFormation2)
	{
		List<HeroSlotInfo> lstHeroSlot2 = teamFormation2.mLstHeroSlot;
		// Compares by index, which lines up like heroes only when both lists were filled by the
		// sorting Set methods above.
		if (lstHeroSlot2.Count != mLstHeroSlot.Count) {
			return false;
		}

		bool isEqual = true;
		for (int i = 0; i < mLstHeroSlot.Count; i++) {
			HeroSlotInfo heroInfo1 = mLstHeroSlot[i];
			HeroSlotInfo heroInfo2 = lstHeroSlot2[i];
			if (heroInfo1.mHeroId != heroInfo2.mHeroId || heroInfo1.mSlotIdx != heroInfo2.mSlotIdx) {
				isEqual = false;
				break;
			}
		}
		return isEqual;
	}

	public bool IsListHeroEqual(List<int> lstHeroIdNew)
	{
		// Sorts the caller's list in place. With slots for heroes 3 and 7, the ids {7, 3} sort to
		// {3, 7} and match; slot positions are ignored.
		lstHeroIdNew.Sort();

		if (lstHeroIdNew.Count != mLstHeroSlot.Count) {
			return false;
		}

		bool isEqual = true;
		for (int i = 0; i < mLstHeroSlot.Count; i++) {
			HeroSlotInfo heroInfo1 = mLstHeroSlot[i];
			int heroIdNew = lstHeroIdNew[i];
			if (heroInfo1.mHeroId != heroIdNew) {
				isEqual = false;
				break;
			}
		}
		return isEqual;
	}
}
