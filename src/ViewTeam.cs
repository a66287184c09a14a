using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using melrano;

/// <summary>
/// Team defending a citadel gate: the keeper's name (aString[0]) and the heroes (ids in aLong),
/// one head per place; places left over are hidden.
/// </summary>
public class ViewTeam : MonoBehaviour
{
	[SerializeField]
	private Text m_TextName;
	[SerializeField]
	private List<Image> m_LstImgHero;

	public void iViewTeamEnemy(CommonVector info)
	{
		m_TextName.text = info.aString.Count > 0 ? info.aString[0] : string.Empty;
		for (int i = 0; i < m_LstImgHero.Count; i++) {
			if (i < info.aLong.Count && info.aLong[i] > 0) {
				Util.showGo(m_LstImgHero[i].gameObject);
				m_LstImgHero[i].sprite = Util.getSpriteHeroHead((int)info.aLong[i]);
			} else {
				Util.hideGo(m_LstImgHero[i].gameObject);
			}
		}
		gameObject.GetComponent<TweenPopup>().onShow();
	}

	public void onClose()
	{
		Destroy(gameObject);
	}
}
