using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

/// <summary>
/// One part of the clan war map with three unit places; a part with fewer players hides the
/// places left over.
/// </summary>
public class MapClanWarPart : MonoBehaviour
{
	public List<ClanWarUnit2> m_LstUnit;

	public void SetListPlayer(List<ClanWarPlayerInfo> lstPlayer, UnityAction<string> unitClickCallback)
	{
		for (int i = 0; i < m_LstUnit.Count; i++) {
			if (i < lstPlayer.Count) {
				Util.showGo(m_LstUnit[i].gameObject);
				m_LstUnit[i].SetPlayerInfo(lstPlayer[i]);
				m_LstUnit[i].SetClickCallback(unitClickCallback);
			} else {
				Util.hideGo(m_LstUnit[i].gameObject);
			}
		}
	}
}
