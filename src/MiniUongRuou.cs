/// <summary>
/// Holds only an index, set by its single constructor, and keeps the base cache window.
/// </summary>
public class MiniUongRuou : MiniGame
{

	public int index;

	public MiniUongRuou(int index)
	{
		this.index = index;
	}
}
