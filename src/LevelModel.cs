/// <summary>
/// Pairs a level with an exp value; it has no behavior.
/// </summary>
public class LevelModel
{
	public int level;
	public long exp;
	public LevelModel ()
	{
	}
}
