/*
 * Shows one opponent on the stage map and opens that opponent's info popup when clicked.
 * SetPlayerInfo fills the labels, the death mark and an optional chat bubble, and keeps the player
 * for OnPlayerClick.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlayerHeadKhoLuyen : MonoBehaviour {

	[SerializeField] private Image m_ImageHero;
	[SerializeField] private Text m_TextNumber;
	[SerializeField] private Text m_TextPlayerName;
	[SerializeField] private GameObject m_GoDeath;
	[SerializeField] private GameObject m_GoChat;
	[SerializeField] private Text m_chat;

	public KhoLuyenPlayer m_KhoLuyenPlayer;

	// Use this for initialization
	void Start () {
	
	}

	public void SetPlayerInfo( KhoLuyenPlayer player, string tipChat = "")
	{
		// Stage numbers are shown starting from 1, so index 0 reads 1.
		m_TextNumber.text = (player.m_Index + 1)+string.Empty;
		m_TextPlayerName.text = player.m_Screenname;
		m_ImageHero.sprite = Util.getSpriteHeroHead(player.m_avatarId);
		if( m_GoDeath != null)
		{
			m_GoDeath.SetActive(player.m_BeDefeated);
		}
		// An empty tip, which is the default, hides the chat bubble.
		if(!Util.IsStringEmpty(tipChat))
		{
			Util.showGo(m_GoChat);
			m_chat.text = tipChat;
		}else {
			Util.hideGo(m_GoChat);
		}
		m_KhoLuyenPlayer = player;
	}

	public void OnPlayerClick ()
	{
		// Clicks before SetPlayerInfo do nothing, and a defeated opponent opens no popup.
		if( m_KhoLuyenPlayer == null)
		{
			return;
		}
		Debug.Log("------ On Player click:" + m_KhoLuyenPlayer.m_Screenname);
		if(!m_KhoLuyenPlayer.m_BeDefeated)
		{
			PopupKhoLuyenPlayerInfo.ShowYourSelf( m_KhoLuyenPlayer ); 
		}
	}

	// Update is called once per frame
	void Update () {
	
	}
}
