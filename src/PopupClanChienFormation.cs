using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using melrano;

/// <summary>
/// Clan war formation of one player. The player's own formation (canInsert) can be rearranged;
/// each change sends the new order as hero id and slot pairs.
/// </summary>
public class PopupClanChienFormation : MonoBehaviour
{
	[SerializeField]
	private Text m_TextPlayerName;
	[SerializeField]
	private PanelFormationLienDau m_PanelFormation;

	private void fillData(ClanWarPlayerInfo info, List<HeroModel> lstHero, bool canInsert)
	{
		m_TextPlayerName.text = info.m_PlayerName;
		m_PanelFormation.m_AllowEdit = canInsert;
		m_PanelFormation.SetHeros(lstHero);
		m_PanelFormation.mFormationChangedCb = OnFormationChanged;
		gameObject.GetComponent<TweenPopup>().onShow();
	}

	void OnFormationChanged(TeamFormation teamFormation)
	{
		CommonVector cv = new CommonVector();
		foreach (HeroSlotInfo heroSlot in teamFormation.mLstHeroSlot) {
			cv.aLong.Add(heroSlot.mHeroId);
			cv.aLong.Add(heroSlot.mSlotIdx);
		}
		GGHttpRequest.getInstance().returnDaichienHeroSort(cv);
	}

	public void onClose()
	{
		gameObject.GetComponent<TweenPopup>().onHide((object data) => { Destroy(gameObject); });
	}

	public static void ShowYourself(ClanWarPlayerInfo info, List<HeroModel> lstHero, bool canInsert)
	{
		GameObject go = Util.createPrefabWithParent("Prefabs/ClanChien/PopupClanChienFormation", Util.CanvasPopupPanel);
		go.GetComponent<PopupClanChienFormation>().fillData(info, lstHero, canInsert);
	}
}
