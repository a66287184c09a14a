/// <summary>
/// State of the player's PVP attacks: whether an attack has been made and which kind it was.
/// </summary>
public class PvpModel : AModel
{
	private static PvpModel instance;

	public bool attacked;

	public int pvpType;

	public static PvpModel getInstance ()
	{
		if (instance == null) {
			instance = new PvpModel ();
		}
		return instance;
	}

	public static void resetData ()
	{
		instance = null;
	}
}
