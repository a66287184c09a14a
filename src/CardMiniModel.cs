using UnityEngine;

/// <summary>
/// A hero card for selection, with current and max health.
/// </summary>
public class CardMiniModel
{

	public int idHero;
	public bool isCheck;
	/// <summary>
	/// mau hien tai  .
	/// </summary>
	public long Hp;
	/// <summary>
	/// mau toi da 
	/// </summary>
	public long maxHp;
}
