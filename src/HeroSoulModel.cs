/// <summary>
/// HeroModel subclass that adds no fields or behavior of its own.
/// </summary>
public class HeroSoulModel : HeroModel
{
	public HeroSoulModel ()
	{
	}
}
