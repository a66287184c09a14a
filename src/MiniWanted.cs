/*
 * Holds one CommonVector and expires after a window of 7 instead of 10.
 */
using melrano;

public class MiniWanted : MiniGame
{

	public override bool expiredTimeCache()
	{
		this.timeCache = 7L;
		return base.expiredTimeCache();
	}

	public CommonVector comm;
    public MiniWanted()
    {
    }
}
