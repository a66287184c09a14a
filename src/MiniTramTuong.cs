/// <summary>
/// Holds a status code and expires after a window of 5 instead of 10.
/// </summary>
public class MiniTramTuong : MiniGame
{

	public override bool expiredTimeCache()
	{
		this.timeCache = 5L;
		return base.expiredTimeCache();
	}

	public int status; // trang thai minigame
    public MiniTramTuong()
    {
    }
}
