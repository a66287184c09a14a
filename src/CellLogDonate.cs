/*
 * Shows one donation log row: the player name and the silver amount formatted by Util.FormatVan.
 */
using UnityEngine;
using UnityEngine.UI;

public class CellLogDonate : MonoBehaviour {

	public Text m_TextPlayer;
	public Text m_TextSilver;

	void Start () {
		
	}

	public void SetInfo (ClanWarDonateLog log) {
		m_TextPlayer.text = log.mPlayerName;
		m_TextSilver.text = Util.FormatVan (log.mSilver);
	}

	void Update () {
		
	}
}
