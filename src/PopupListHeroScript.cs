using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Hero picker: lists the player's heroes (or hero souls) that are not in the ignore list; a tap
/// reports the hero to the caller and closes the popup. The static getListIgnore... give the ids
/// each kind of picker must leave out.
/// </summary>
public class PopupListHeroScript : MonoBehaviour
{
	[SerializeField]
	private Transform m_TfContent;

	private OnPublicDataCallback onCellClickCB;

	void Start()
	{
		gameObject.GetComponent<TweenPopup>().onShow();
	}

	private void fillData(List<HeroModel> lstHero, OnPublicDataCallback callback)
	{
		onCellClickCB = callback;
		for (int i = 0; i < lstHero.Count; i++) {
			GameObject go = Util.createPrefabWithParent("Prefabs/Common/CardHeroItem", m_TfContent);
			// The guide looks the first cell up by this name.
			go.name = "item_" + i;
			CardHeroItemScript cell = go.GetComponent<CardHeroItemScript>();
			cell.setData(lstHero[i]);
			cell.onItemClickCallback = onCellClick;
		}
		GuideManager.getInstance().initGuideScene("PopupListHeroScript");
	}

	private void onCellClick(object data)
	{
		if (onCellClickCB != null) {
			onCellClickCB(data);
		}
		onClose();
	}

	public void onClose()
	{
		Destroy(gameObject);
	}

	private static List<HeroModel> notIgnored(IEnumerable<HeroModel> heroes, List<int> lstIgnore)
	{
		return heroes.Where(h => lstIgnore == null || !lstIgnore.Contains(h.id)).OrderByDescending(h => h.star).ToList();
	}

	private static PopupListHeroScript create()
	{
		GameObject go = Util.createPrefabWithParent("Prefabs/Common/PopupListHero", Util.CanvasPopupPanel);
		return go.GetComponent<PopupListHeroScript>();
	}

	public static void showYourSelf(List<int> lstIgnore, OnPublicDataCallback callback)
	{
		create().fillData(notIgnored(UserModel.getInstance().dataHero.Values, lstIgnore), callback);
	}

	public static void showYourSelf(List<HeroModel> lstHero, OnPublicDataCallback callback)
	{
		create().fillData(lstHero, callback);
	}

	/// <summary>
	/// Same picker over the hero souls instead of the heroes.
	/// </summary>
	public static void showYourSelfSoul(List<int> lstIgnore, OnPublicDataCallback callback)
	{
		create().fillData(notIgnored(UserModel.getInstance().dataHeroSoul.Values, lstIgnore), callback);
	}

	/// <summary>
	/// Heroes in the battle team.
	/// </summary>
	public static List<int> getListIgnoreHero(UserModel user)
	{
		return user.getHeroBattle().Select(h => h.id).ToList();
	}

	/// <summary>
	/// Souls of another class than typeClass, and the hero itself.
	/// </summary>
	public static List<int> getListIgnoreHero(UserModel user, int typeClass, int currentHeroId)
	{
		List<int> lst = user.dataHeroSoul.Values.Where(h => h.classType != typeClass).Select(h => h.id).ToList();
		lst.Add(currentHeroId);
		return lst;
	}

	/// <summary>
	/// Battle heroes and heroes below two stars.
	/// </summary>
	public static List<int> getListIgnoreHeroTwoStar(UserModel user)
	{
		List<int> lst = getListIgnoreHero(user);
		lst.AddRange(user.dataHero.Values.Where(h => h.star < 2).Select(h => h.id));
		return lst;
	}

	/// <summary>
	/// As getListIgnoreHeroTwoStar, and heroes of the sub team too.
	/// </summary>
	public static List<int> getListIgnoreHeroTwoStar2(UserModel user)
	{
		List<int> lst = getListIgnoreHeroTwoStar(user);
		lst.AddRange(user.dataHero.Values.Where(h => h.isInBatquai()).Select(h => h.id));
		return lst;
	}

	/// <summary>
	/// Heroes below five stars, which have no corruption skills.
	/// </summary>
	public static List<int> getListIgnoreHeroMahoa(UserModel user)
	{
		return user.dataHero.Values.Where(h => h.star < 5).Select(h => h.id).ToList();
	}
}
