/// <summary>
/// What the last PVP attack gained (silver, cups, stars, exp), for the result screen; isShow
/// asks for that screen to be shown.
/// </summary>
public class PvpResultModel : AModel
{
	private static PvpResultModel instance;

	public bool isShow;

	public int silver;

	public int cup;

	public int sao;

	public int exp;

	public static PvpResultModel getInstance ()
	{
		if (instance == null) {
			instance = new PvpResultModel ();
		}
		return instance;
	}

	public static void resetData ()
	{
		instance = null;
	}
}
