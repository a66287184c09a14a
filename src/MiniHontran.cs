/// <summary>
/// Holds one countdown and expires after a window of 5 rather than 10.
/// </summary>
public class MiniHontran : MiniGame
{

	public override bool expiredTimeCache()
	{
		this.timeCache = 5L;
		return base.expiredTimeCache();
	}

	public TimeStruct countDown;

	public void initData(long count)
	{
		this.countDown = (TimeStruct)count;
	}
}
