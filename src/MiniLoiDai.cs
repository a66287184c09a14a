/*
 * Holds this mini game's status, countdown, fee, event schedule and members, filled by initData
 * and expiring after a window of 5.
 */
using System.Collections.Generic;
using melrano;

public class MiniLoiDai : MiniGame
{

	public override bool expiredTimeCache()
	{
		this.timeCache = 5L;
		return base.expiredTimeCache();
	}

	/// <summary>
	/// status takes one of these five codes.
	/// </summary>
	public static int STATUS_NONE = 0;

	public static int STATUS_REWARD = 1;

	public static int STATUS_REGISTER = 2;

	public static int STATUS_PLAYING = 3;

	public static int STATUS_PLAYING_LAST = 4;

	public bool showResult = true;

	public int status;

	public TimeStruct countDown;

	public int eventIndex;

	public List<string> eventHour;

	public int feeAtk;

	public int addPoint;

	public List<KingdomMember> listMember = new List<KingdomMember>();

	public KingdomMember memberMe;

	/// <summary>
	/// Needs at least four longs in common.aLong. eventHour is rebuilt from every string in
	/// common.aString, so an empty aString leaves it empty, not null. listMember and memberMe are
	/// not touched.
	/// </summary>
	public void initData(CommonVector common)
	{
		this.status = (int)common.aLong[0];
		this.countDown = (TimeStruct)common.aLong[1];
		this.feeAtk = (int)common.aLong[2];
		this.eventIndex = (int)common.aLong[3];
		this.eventHour = new List<string>();
		for (int i = 0; i < common.aString.Count; i++)
		{
			this.eventHour.Add(common.aString[i]);
		}
	}
    public MiniLoiDai()
    {
    }
}
