/*
 * Holds one clan-war participant's identity, clan, donated unit, opponent results, level, rank and
 * role. The parameterless constructor leaves fields at defaults for a parser to fill, while the
 * (index, isEnemy) constructor derives every value from the index.
 */
using System.Collections.Generic;

public class ClanWarPlayerInfo {
	public const int ROLE_CLAN_NOT_MEMBER = -1;
	public const int ROLE_CLAN_MEMBER = 0;
	public const int ROLE_CLAN_ELDER = 1;
	public const int ROLE_CLAN_VICE_LEADER = 2;
	public const int ROLE_CLAN_LEADER = 3;

	public string m_ClanName = string.Empty;
	public string m_PlayerName = string.Empty;
	public string m_Username = string.Empty;
	public int m_Index;

	/// <summary>
	/// Both ids stay at -1 until something assigns them, which the index constructor never does.
	/// </summary>
	public int m_UserId = -1;
	public int m_ClanId = -1;

	public int m_NganLongLenh;
	public int m_FlagWorstLoss;
	public string m_OpponentNameWorstLoss = string.Empty;
	public string m_OpponentName1;
	public string m_OpponentName2;
	public int m_OpponentWinFlag1;
	public int m_OpponentWinFlag2;

	public int m_DonatedUnitId;
	public int m_DonatedUnitLevel;
	public List<int> m_ListHerosId = new List<int>();

	public int m_Level;
	public int m_Rank;

	public bool m_IsEnemy;
	public int m_LucChien;
	public int m_Role;

	public ClanWarPlayerInfo() {
	}

	/// <summary>
	/// Index 0 becomes leader, index 1 vice leader and every other index a member. Enemies get
	/// m_NganLongLenh = index * 1000 (index 3 gives 3000), and allies get 0.
	/// </summary>
	public ClanWarPlayerInfo(int index, bool isEnemy) {
		m_Index = index;
		if (isEnemy) {
			m_NganLongLenh = index * 1000;
		}
		else {
			m_NganLongLenh = 0;
		}
		m_PlayerName = "Player " + index;
		m_Username = "username_" + index;
		m_IsEnemy = isEnemy;
		if (index == 0) {
			m_Role = ClanWarPlayerInfo.ROLE_CLAN_LEADER;
		}
		else if (index == 1) {
			m_Role = ClanWarPlayerInfo.ROLE_CLAN_VICE_LEADER;
		}
		else {
			m_Role = ClanWarPlayerInfo.ROLE_CLAN_MEMBER;
		}
	}

	public bool IsLeader() {
		return (m_Role == ROLE_CLAN_LEADER);
	}

	public bool IsViceLeader() {
		return (m_Role == ROLE_CLAN_VICE_LEADER);
	}
}
