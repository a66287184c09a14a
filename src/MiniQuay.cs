/// <summary>
/// Holds the free roll count and roll fee; the constructor replaces both -1 defaults.
/// </summary>
public class MiniQuay : MiniGame
{
	public MiniQuay(int rollFree, long rollFee)
	{
		this.rollFree = rollFree;
		this.rollFee = rollFee;
	}

	public int rollFree = -1;

	public long rollFee = -1L;
}
