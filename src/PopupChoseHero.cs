using UnityEngine;

/// <summary>
/// Popup holding the list of clan members' copies of a hero (CatalogHeroMemberController).
/// </summary>
public class PopupChoseHero : MonoBehaviour
{
	public void onClose()
	{
		Destroy(gameObject);
	}
}
