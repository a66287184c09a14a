/*
 * Holds a war between two clans, decoded by parseData; fields ending in 1 and 2 describe the two
 * sides.
 */
using System;
using melrano;

public class MiniDaiChien : MiniGame
{

	public int status;

	public int feeSilverUp;

	public int atkNo;

	public int clanId1;

	public int clanRank1;

	public int clanFlag1;

	public int totalAtk1;

	public int clanId2;

	public int clanRank2;

	public int clanFlag2;

	public int totalAtk2;

	public long timeWar;

	public DateTime timeNow;

	public int confirmTeam;

	public string clanName1;

	public string clanName2;

	public CommonVector reward;

	public CommonVector rewardBackup;

	public int totalE;

	public int serverId1;

	public int serverId2;

	/// <summary>
	/// Starts at -1, while the other int fields start at 0.
	/// </summary>
	public int stealFlag = -1;

	/// <summary>
	/// Reads cv.aLong[0] to [14] and cv.aString[0] and [1], so at least fifteen longs and two
	/// strings are needed; the first string names side 1 and the second names side 2. Each int
	/// field is a narrowing cast that drops high bits of a large long; only timeWar keeps the full
	/// long. timeNow, the rewards, totalE and stealFlag are not touched.
	/// </summary>
	public void parseData(CommonVector cv)
	{
		this.status = (int)cv.aLong[0];
		this.feeSilverUp = (int)cv.aLong[1];
		this.atkNo = (int)cv.aLong[2];
		this.clanId1 = (int)cv.aLong[3];
		this.clanRank1 = (int)cv.aLong[4];
		this.clanFlag1 = (int)cv.aLong[5];
		this.totalAtk1 = (int)cv.aLong[6];
		this.clanName1 = cv.aString[0];
		this.clanId2 = (int)cv.aLong[7];
		this.clanRank2 = (int)cv.aLong[8];
		this.clanFlag2 = (int)cv.aLong[9];
		this.totalAtk2 = (int)cv.aLong[10];
		this.timeWar = cv.aLong[11];
		this.confirmTeam = (int)cv.aLong[12];
		this.serverId1 = (int)cv.aLong[13];
		this.serverId2 = (int)cv.aLong[14];
		this.clanName2 = cv.aString[1];
	}
    public MiniDaiChien()
    {
    }
}
