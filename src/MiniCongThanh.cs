/*
 * Holds the citadel mini game's state, filled from a list of longs by initData.
 */
using System;
using System.Collections.Generic;
using melrano;

public class MiniCongThanh : MiniGame
{

	/// <summary>
	/// Sets the window to 7 before the shared check, so this data expires after 7 instead of the
	/// base 10.
	/// </summary>
	public override bool expiredTimeCache()
	{
		this.timeCache = 7L;
		return base.expiredTimeCache();
	}

	/// <summary>
	/// Reads aLong by position, so it needs at least five entries; entry 4 also overwrites the
	/// user's gold, and both DateTime fields get the local time of this call.
	/// </summary>
	public void initData(List<long> aLong)
	{
		this.timeNowCitadel = DateTime.Now;
		this.timeNowDefAtk = DateTime.Now;
		this.isTime = (int)aLong[0];
		this.action = (int)aLong[1];
		this.countDownDefAtk = aLong[2];
		this.gold_quick_atk = aLong[3];
		UserModel.User.baseInfo.gold = aLong[4];
	}

	public int isTime;

	public int action;

	public long countDownDefAtk;

	public DateTime timeNowCitadel;

	public DateTime timeNowDefAtk;

	public int currentGateId;

	public int currentCitadelId;

	public long gold_quick_atk;

	public List<Citadel> listCitadel = new List<Citadel>();
    public MiniCongThanh()
    {
    }
}
