/// <summary>
/// Holds two time counters and two gold amounts, suffixed 1 and 3.
/// </summary>
public class MiniChieuHon : MiniGame
{

	public TimeStruct time1;

	public TimeStruct time3;

	public long gold1;

	public long gold3;
    public MiniChieuHon()
    {
    }
}
