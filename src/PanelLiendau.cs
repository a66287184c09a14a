using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// League tab: switches between the main, defense and attack groups and holds the player's three
/// defending teams, loaded from the server, for the main and defense groups to read.
/// </summary>
public class PanelLiendau : BasePanel
{
	public GroupLienDauMain m_GroupMain;
	public GroupLienDauDef m_GroupDef;
	public GroupLienDauAttack m_GroupAttack;

	[HideInInspector]
	public List<List<HeroModel>> m_LstHeroTeamDef = new List<List<HeroModel>>();

	public override void initData(int idTab)
	{
		base.initData(idTab);
		ShowGroupMain();
		GGHttpRequest.getInstance().lienDauGetListTeam((int)Utils.TYPE_ListTeam.DEFENSE);
	}

	/// <summary>
	/// A reused panel opens again on its main group.
	/// </summary>
	public void ResetPosition()
	{
		Util.showGo(m_GroupMain.gameObject);
		Util.hideGo(m_GroupDef.gameObject);
		Util.hideGo(m_GroupAttack.gameObject);
	}

	public void ShowGroupMain()
	{
		ResetPosition();
		GGHttpRequest.getInstance().lienDauRequestMainInfo();
	}

	public void ShowGroupDef()
	{
		Util.hideGo(m_GroupMain.gameObject);
		Util.showGo(m_GroupDef.gameObject);
		Util.hideGo(m_GroupAttack.gameObject);
		m_GroupDef.LoadTeamDef();
	}

	public void ShowGroupAttack(string username, string screenname, List<List<int>> lstOppTeamHeros)
	{
		Util.hideGo(m_GroupMain.gameObject);
		Util.hideGo(m_GroupDef.gameObject);
		Util.showGo(m_GroupAttack.gameObject);
		m_GroupAttack.SetOpponentInfo(username, screenname, lstOppTeamHeros);
		m_GroupAttack.LoadTeamAtk();
	}

	public override void ProcessKEvent(int actionId, byte[] data)
	{
		base.ProcessKEvent(actionId, data);

		// Same three-team list as the attack group reads; only defense lists are kept here.
		if (actionId == XConstant.LIENDAU_GET_LIST_TEAM) {
			melrano.ListUserData userList = GGHttpRequest.parse<melrano.ListUserData>(data);
			if (userList.uData.Count != 3 || userList.uData[0].gold != (int)Utils.TYPE_ListTeam.DEFENSE) {
				return;
			}

			m_LstHeroTeamDef.Clear();
			for (int j = 0; j < 3; j++) {
				m_LstHeroTeamDef.Add(GroupLienDauAttack.ParseTeam(userList.uData[j].aHero));
			}

			m_GroupMain.LoadTeamDef();
			m_GroupDef.LoadTeamDef();
		}
	}
}
