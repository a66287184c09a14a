/// <summary>
/// Plain data holder for a ranked player entry: clan and user ids, display and attacker names with
/// flags, hero and level figures, worth values, rank and an activity string. It has no behavior.
/// </summary>
public class DaiChienModel 
{

	public int noRank;
    public int clanId;
    public string displayName;
    public string userName;
    public string mostLostName;
    public string atkEnem1_name;
    public string atkEnem2_name;
    
    public int userId;
    public int heroIdAtk;
    public int levelAtk;
    public int mostLostFlag;
    public int atkEnem1_flag;
    public int atkEnem2_flag;
    public int silverWorth;
    public int trophyWorth;
    public int level;
    public int rank;
    
    public string activity;
    
	public DaiChienModel ()
	{
	}
	
}
