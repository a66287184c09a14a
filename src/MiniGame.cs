/*
 * Base for the mini game models: records when data was last requested and reports whether enough
 * time has passed to fetch it again. Subclasses that override expiredTimeCache set timeCache
 * first, then call this check.
 */
using System;
using System.Collections.Generic;
using melrano;

public class MiniGame
{

	public struct MGDB
	{
		/// <summary>
		/// Turning any string into an MGDB gives five new, empty dictionaries; the string itself is
		/// never read.
		/// </summary>
		public static implicit operator MGDB(string val)
		{
			return new MGDB { tabMiniGame = new Dictionary<int, string>(), tabBattleground = new Dictionary<int, string>(), tabQuanDoanh = new Dictionary<int, string>(), tab7Days = new Dictionary<int, string>(), rollReward = new Dictionary<int, List<int>>() };
		}

		public Dictionary<int, string> tabMiniGame;
		public Dictionary<int, string> tabBattleground;
		public Dictionary<int, string> tabQuanDoanh;
		public Dictionary<int, string> tab7Days;
		public Dictionary<int, List<int>> rollReward;
	}
	protected long lastRequestTime = 0;
	protected long timeCache = 10;

    public MiniGame()
    {
    }

    public void setLastRequestTime()
	{
		// Stores DateTime.Now.Ticks; until this runs the value is 0, and expiredTimeCache measures
		// from it.
		this.lastRequestTime = DateTime.Now.Ticks;
	}

	/// <summary>
	/// Expired once the time passed reaches timeCache (&gt;=), so waiting exactly the window
	/// already counts.
	/// </summary>
	public virtual bool expiredTimeCache()
	{
		if (Timer.calculatingTimePass(this.lastRequestTime) >= this.timeCache)
		{
			return true;
		}
		return false;
	}
}
