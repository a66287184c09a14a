/*
 * Holds this kingdom mini game's status, countdown, fees, kingdom index, event schedule, kingdom
 * and member data, filled by initData and expiring after a window of 5.
 */
using System.Collections.Generic;
using melrano;

public class MiniQuocChien : MiniGame
{

	public override bool expiredTimeCache()
	{
		this.timeCache = 5L;
		return base.expiredTimeCache();
	}

	/// <summary>
	/// status takes one of these five codes; here 4 is STATUS_DEATH, while MiniLoiDai uses 4 for
	/// STATUS_PLAYING_LAST.
	/// </summary>
	public static int STATUS_NONE = 0;

	public static int STATUS_REWARD = 1;

	public static int STATUS_REGISTER = 2;

	public static int STATUS_PLAYING = 3;

	public static int STATUS_DEATH = 4;

	public bool needRefesh;

	public bool newReg;

	public bool showPoint = true;

	public int status;

	public TimeStruct countDown;

	public int feeRevice;

	public int feeTurn;

	public int eventIndex;

	public int kingdomIndex;

	public int kingdomAtk;

	public int addPoint;

	public List<string> eventHour;

	public Kingdom kingdom;

	public ListKingdomMember listFind;

	public KingdomMember memberMe;

	/// <summary>
	/// Reads six longs in order: status, countdown, feeRevice, feeTurn, kingdomIndex, eventIndex.
	/// It then rebuilds eventHour from every string in common.aString. kingdomAtk, addPoint and the
	/// kingdom and member fields keep their old values.
	/// </summary>
	public void initData(CommonVector common)
	{
		this.status = (int)common.aLong[0];
		this.countDown = (TimeStruct)common.aLong[1];
		this.feeRevice = (int)common.aLong[2];
		this.feeTurn = (int)common.aLong[3];
		this.kingdomIndex = (int)common.aLong[4];
		this.eventIndex = (int)common.aLong[5];
		this.eventHour = new List<string>();
		for (int i = 0; i < common.aString.Count; i++)
		{
			this.eventHour.Add(common.aString[i]);
		}
	}
    public MiniQuocChien()
    {
    }
}
