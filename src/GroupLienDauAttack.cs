/*
 * Drives the attack screen against one chosen opponent, with the player's three attack teams and
 * the opponent's teams paired by tab. LoadTeamAtk asks the server for the attack list.
 * ProcessKEvent fills m_LstTeamAlly from the reply and shows a tab through TabTeamClick. Edits
 * from the formation panel or the hero selection popup are saved for m_CurrentTabIdx. After a
 * fight request, the result event is held until the fight event arrives, then both go to
 * BattleModel before BattleScene loads.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class GroupLienDauAttack : GameStateListener
{
	public PanelLiendau m_PanelLienDau;
	public PanelFormationLienDau m_FormationAttack;
	GameObject m_GoPopupSelectHeros;

	public Text m_TextOpponentName;
	[HideInInspector]
	public string m_UsernameOpponent;

	public TabsTeamLd m_TabsTeam;
	public LienDauHeroes m_HeadHerosEnemy;

	/// <summary>
	/// -1 means no tab is shown, and OnFormationChanged saves nothing while it stays negative.
	/// </summary>
	[HideInInspector]
	public int m_CurrentTabIdx = -1;

	List<List<HeroModel>> m_LstTeamAlly = new List<List<HeroModel>>();
	List<List<HeroModel>> m_LstTeamEnemy = new List<List<HeroModel>>();
	List<HeroModel> m_LstAllHeros = new List<HeroModel>();

	/// <summary>
	/// Lets TabTeamClick redraw the tab it is already on, once, after ListHerosSelected saves a new
	/// hero choice.
	/// </summary>
	bool m_ForceReloadFormation = false;

	PopupLiendauResult.LienDauResult mLienDauResult;


	void Start()
	{
		m_TabsTeam.m_TabClickCb = TabTeamClick;
		m_FormationAttack.mFormationChangedCb = OnFormationChanged;
	}

	/// <summary>
	/// Replaces the enemy team list, so each call stores only this opponent's teams.
	/// Team i here pairs with attack tab i.
	/// </summary>
	public void SetOpponentInfo(string username, string screenname, List<List<int>> lstOppTeamHero)
	{
		m_UsernameOpponent = username;
		m_TextOpponentName.text = screenname;

		m_LstTeamEnemy.Clear();
		for (int i = 0; i < lstOppTeamHero.Count; i++) {
			List<HeroModel> lstModel = new List<HeroModel>();
			List<int> lstHeroId = lstOppTeamHero[i];
			foreach (var heroId in lstHeroId) {
				HeroModel heroModels = GGDataBase.getInstanse().getHero(heroId);
				lstModel.Add(heroModels);
			}
			m_LstTeamEnemy.Add(lstModel);
		}
	}

	public void LoadTeamAtk()
	{
		// Emptied first, so a tab clicked before the reply arrives takes the out-of-range branch
		// of TabTeamClick instead of showing stale teams.
		m_LstTeamAlly.Clear();
		GGHttpRequest.getInstance().lienDauGetListTeam((int)Utils.TYPE_ListTeam.ATTACK);
	}

	public void TabTeamClick(int tabIdx)
	{
		if (m_CurrentTabIdx == tabIdx && !m_ForceReloadFormation) {
			return;
		}
		m_ForceReloadFormation = false;

		Debug.Log("------ Tab team click : " + tabIdx);
		m_CurrentTabIdx = tabIdx;

		// With no ally team at this index, the tab is marked unselected, so later formation
		// changes are not saved.
		if (tabIdx >= m_LstTeamAlly.Count) {
			m_CurrentTabIdx = -1;
			return;
		}

		if (tabIdx < m_LstTeamAlly.Count) {
			m_FormationAttack.SetHeros(m_LstTeamAlly[tabIdx]);
		}
		if (tabIdx < m_LstTeamEnemy.Count) {
			m_HeadHerosEnemy.SetListHeroes(m_LstTeamEnemy[tabIdx]);
		}
	}

	public void ButtonGoToSelectClick()
	{
		if (m_GoPopupSelectHeros == null) {
			m_GoPopupSelectHeros = Instantiate(Util.createPrefab("Prefabs/Scene/QuanDoanh/PopupGridSelectHeros")) as GameObject;

			m_GoPopupSelectHeros.transform.SetParent(Util.CanvasPopupPanel);
			m_GoPopupSelectHeros.name = "PopupGridSelectHeros";
		}
		m_GoPopupSelectHeros.SetActive(true);

		PopupGridSelectHeros popupGridSelectHeros = m_GoPopupSelectHeros.GetComponent<PopupGridSelectHeros>();
		popupGridSelectHeros.LoadAllHeros();
		popupGridSelectHeros.ClearHeadSelection();
		popupGridSelectHeros.m_ListSelectHerosCb = ListHerosSelected;

		// Indexes all three ally teams, which the team list reply guarantees by rejecting any
		// other count. The open tab's heroes start checked, and the other teams are passed with
		// their index.
		for (int i = 0; i < 3; i++) {
			if (m_CurrentTabIdx == i) {
				popupGridSelectHeros.SetListHerosCheck(m_LstTeamAlly[i]);
			} else {
				popupGridSelectHeros.SetListHerosOtherTeam(i, m_LstTeamAlly[i]);
			}
		}
	}

	public void ListHerosSelected(List<int> lstHeroIdCheck)
	{
		TeamFormation teamFormationNew = new TeamFormation();
		// Takes the first five selected ids in order as slots 0 to 4, so the list must hold at
		// least five entries.
		for (int i = 0; i < 5; i++) {
			teamFormationNew.mLstHeroSlot.Add(new HeroSlotInfo(lstHeroIdCheck[i], i));
		}

		m_ForceReloadFormation = true;
		GGHttpRequest.getInstance().liendauSaveFormationTeam((int)Utils.TYPE_ListTeam.ATTACK, m_CurrentTabIdx, teamFormationNew);
	}

	public void OnFormationChanged(TeamFormation teamFormation)
	{
		if (m_CurrentTabIdx >= 0) {
			// The argument is not used; the formation is read again from the panel, so the saved
			// layout matches what the panel holds.
			TeamFormation teamFormationNew = m_FormationAttack.GetTeamFormation();
			GGHttpRequest.getInstance().liendauSaveFormationTeam((int)Utils.TYPE_ListTeam.ATTACK, m_CurrentTabIdx, teamFormationNew);
		}
	}

	public void ButtonBackClick()
	{
		m_PanelLienDau.ShowGroupMain();
	}

	public void ButtonFightClick()
	{
		Debug.Log("--- Fight");
		GGHttpRequest.getInstance().lienDauPvPFight(m_UsernameOpponent);
	}

	void Update()
	{

	}

	public override void ProcessKEvent(int actionId, byte[] data)
	{
		base.ProcessKEvent(actionId, data);

		if (actionId == XConstant.LIENDAU_GET_LIST_TEAM) {
			melrano.ListUserData userList = GGHttpRequest.parse<melrano.ListUserData>(data);
			Debug.Log("NUMBER DOI HINH: " + userList.uData.Count);

			// Any count other than exactly three is treated as a load failure and leaves the ally
			// list unchanged.
			if (userList.uData.Count != 3) {
				Toast.show("Lỗi tải dữ liệu đội hình", 1.5f);
				return;
			}

			List<melrano.UserData> uData = userList.uData;

			// The list's team type travels in the gold field of its first entry, and only an
			// attack list replaces the ally teams.
			int type = uData[0].gold;
			Debug.Log("------- Type Team: " + type);
			if (type == (int)Utils.TYPE_ListTeam.ATTACK) {
				m_LstTeamAlly.Clear();
				// 3 đội hình
				for (int j = 0; j < 3; j++) {
					m_LstTeamAlly.Add(ParseTeam(uData[j].aHero));
				}
			}

			// Shows tab 0 on first load. With a tab already open, TabTeamClick only redraws it
			// when m_ForceReloadFormation is pending.
			if (m_CurrentTabIdx >= 0) {
				Debug.Log("----- set list attack heros to tab");
				TabTeamClick(m_CurrentTabIdx);
			} else {
				TabTeamClick(0);
			}
		} else if (actionId == XConstant.LIENDAU_PVP_RESULT) {
			melrano.CommonVector commonVector = GGHttpRequest.parse<melrano.CommonVector>(data);
			List<string> lstString = commonVector.aString;
			List<long> lstLong = commonVector.aLong;
			Debug.Log("------- Liendau pvp result: ");

			string playerName = lstString[0];
			string oppName = lstString[1];
			// aString holds the player name, then the opponent name. aLong holds player wins,
			// opponent wins, then every reward value. Example: aLong {2, 1, 500, 30} gives a 2 to
			// 1 score and rewards {500, 30}.
			int playerWinNum = (int)lstLong[0];
			int oppWinNum = (int)lstLong[1];

			List<long> lstReward = new List<long>();
			for (int i = 2; i < lstLong.Count; i++) {
				lstReward.Add(lstLong[i]);
			}

			PopupLiendauResult.LienDauResult lienDauResult = new PopupLiendauResult.LienDauResult();
			lienDauResult.mPlayerName = playerName;
			lienDauResult.mOppName = oppName;
			lienDauResult.mNumWinOpp = oppWinNum;
			lienDauResult.mNumWinPlayer = playerWinNum;
			lienDauResult.mLstReward = lstReward;


			BattleModel.getInstance().mLienDauPvpResult = lienDauResult;
			mLienDauResult = lienDauResult;
		} else if (actionId == XConstant.LIENDAU_PVP_FIGHT) {
			melrano.PbListBattleInfo listBattle = GGHttpRequest.parse<melrano.PbListBattleInfo>(data);
			List<melrano.PbBattleInfo> battles = listBattle.aBattle;
			Debug.Log("------- Num battle : " + battles.Count);
			// The first battle is parsed now; any further battles are queued in BattleModel after
			// the first is removed.
			melrano.PbBattleInfo battle = battles[0];

			BattleModel.resetData();
			BattleModel.getInstance().parseData(battle);
			if (battles.Count > 1) {
				battles.RemoveAt(0);
				BattleModel.SetListBattleFight(battles);
			}

			BattleModel.getInstance().backScene = "BattlegroundScene";
			// If no result event came before this fight event, null is stored here.
			BattleModel.getInstance().mLienDauPvpResult = mLienDauResult;
			BattlegroundScene.idTabBegin = 4;

			mLienDauResult = null;
			LoadScene("BattleScene");
		}
	}

	/// <summary>
	/// One saved team of a team list answer.
	/// </summary>
	public static List<HeroModel> ParseTeam(List<melrano.PbHero> lstP)
	{
		List<HeroModel> lstModel = new List<HeroModel>();
		foreach (var pb in lstP) {
			// Slot and combat stats are copied straight from the message after parsing.
			HeroModel heroModel = HeroModel.parse(pb, false);
			heroModel.slotNumber = pb.position;

			heroModel.atk = pb.attack;
			heroModel.def = pb.defense;
			heroModel.hp = pb.hp;
			heroModel.anger = pb.anger;
			lstModel.Add(heroModel);
		}
		return lstModel;
	}
}
