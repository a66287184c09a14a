/*
 * showYourSelf creates the popup, and fillData adds one CardHeroItem prefab under m_TfContent for
 * each CallHeroModel, passing the hero and its soul flag, then plays the show tween.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Heroes got from hero cards: a card for each, a soul result marked as such.
/// </summary>
public class PopupListHeroCallScript : MonoBehaviour
{
	[SerializeField]
	private Transform m_TfContent;

	private void fillData(List<CallHeroModel> lstHero)
	{
		// New cards are created on each call; an empty list shows the popup with no cards.
		foreach (CallHeroModel call in lstHero) {
			GameObject go = Util.createPrefabWithParent("Prefabs/Common/CardHeroItem", m_TfContent);
			CardHeroItemScript card = go.GetComponent<CardHeroItemScript>();
			card.setData(call.hero);
			card.setSoul(call.isSoul);
		}
		gameObject.GetComponent<TweenPopup>().onShow();
	}

	public void onClose()
	{
		gameObject.GetComponent<TweenPopup>().onHide((object data) => { Destroy(gameObject); });
	}

	public static void showYourSelf(List<CallHeroModel> lstHero)
	{
		GameObject go = Util.createPrefabWithParent("Prefabs/ItemUseScene/PopupListHeroCall", Util.CanvasPopupPanel);
		go.GetComponent<PopupListHeroCallScript>().fillData(lstHero);
	}
}
