/// <summary>
/// One PvP log entry: opponent, clan, result, silver, cup and star amounts, hero ids, plus revenge,
/// replay and wanted flags.
/// </summary>
public class PvpLogModel
{

	public static int ATK = 0;

	public static int DEF = 1;

	public static int TYPE_NORMAL = 0;

	public static int TYPE_LOIDAI = 1;

	/// <summary>
	/// oppId starts at -1 and clan starts as an empty string, not null.
	/// </summary>
	public int oppId = -1;

	public string clan = string.Empty;

	public int event_type;

	public int id;

	public int logType;

	public string name;

	public long time;

	public int silver;

	public int cup;

	public int sao;

	public int[] herosId;

	public bool isRevenger;

	public bool isWin;

	public bool replay;

	public bool wanted;

	public int wantedgold;

	public long msgId;
}
