/// <summary>
/// Holds the purchase key, title and price text of one in-app purchase entry.
/// </summary>
public class IAPModel
{
	public string keyBuy;
	public string title;
	public string price;
	public IAPModel ()
	{
	}
}
