using melrano;

/// <summary>
/// Result of the last battle for the end-of-battle popup: the server's result and, for a map
/// stage, which stage was fought and whether it had been cleared before.
/// </summary>
public class BattleResultModel : AModel
{
	private static BattleResultModel instance;

	public PbBattleResult result;

	public bool isShow;

	public bool isReAttackMission;

	public int mapId;

	public int stageId;

	public static BattleResultModel getInstance ()
	{
		if (instance == null) {
			instance = new BattleResultModel ();
		}
		return instance;
	}

	public static void resetData ()
	{
		instance = null;
	}
}
