/// <summary>
/// Pairs an item id with a silver sell amount.
/// </summary>
public class PriceItemModel
{

	public int id;

	public long silverSell;
}
