/*
 * Mission entry held in a MapModel's dataMission, with hero ids, exp and silver. Both lists start
 * null.
 */
using System.Collections.Generic;

public class MapMissionModel : AModel
{
	public int id;
	public int[] idHero;
	public int exp;
	public int silver;
	public string name;
    public List<RewardModel> m_LstRewardModel;
    public List<long> m_LstBonusDebug;
	public MapMissionModel ()
	{
	}
}
