/// <summary>
/// Pairs an id with a namePrice string.
/// </summary>
public class NamePriceModel
{

	public int id;

	public string namePrice;
}
