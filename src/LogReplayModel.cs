/// <summary>
/// Summary row for one log entry; idHeroAvatar is -1 until it is set.
/// </summary>
public class LogReplayModel 
{
	public int idLog;
	public string name;
	public long powerPoint;
	public int level;
    public int idHeroAvatar = -1;
	public int[] herosId;
	
	public LogReplayModel ()
	{
	}
}
