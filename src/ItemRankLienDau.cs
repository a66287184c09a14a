/*
 * Fills one row of the league ranking and opens the player's brief info when the row is clicked.
 */
using UnityEngine;
using UnityEngine.UI;

public class ItemRankLienDau : MonoBehaviour
{
	public Text m_TextPlayerName;
	public Text m_TextClanName;
	public Text m_TextRank;
	public HeroHeadScript m_HeroHead;

	int m_PlayerId = -1;

	// Use this for initialization
	void Start()
	{
	
	}

	public void ShowInfo(PopupTopLienDau.LienDauPlayer liendauPlayer)
	{
		m_TextPlayerName.text = liendauPlayer.mInfo.screenname;
		m_HeroHead.SetHero(liendauPlayer.mInfo.avatar);
		m_TextClanName.gameObject.SetActive(false);
		m_PlayerId = liendauPlayer.mInfo.id;
		// mIndex is zero-based, so index 0 shows rank 1.
		m_TextRank.text = (liendauPlayer.mIndex + 1) + "";
	}

	public void CellClick()
	{
		Debug.Log("ID PLAYER: " + m_PlayerId);
		// Rows never filled keep id -1 and open nothing.
		if (m_PlayerId > 0) {
			PopupAccountBriefInfo.ShowYourSelf(m_PlayerId);
		}
	}


	// Update is called once per frame
	void Update()
	{
	
	}
}
