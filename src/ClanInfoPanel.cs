using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Clan screen panel shown to a member: the player's clan as held in UserModel.userClan.
/// </summary>
public class ClanInfoPanel : MonoBehaviour
{
	public Text m_TextClanName;
	public Text m_TextLevel;
	public Text m_TextMember;
	public Text m_TextRank;
	public Text m_TextPoint;
	public Text m_TextOwner;
	public Text m_TextNotify;
	public Text m_TextActivity;
	public Image m_ImgProgress;

	public void InitPanelInfo()
	{
		ClanModel clan = UserModel.getInstance().userClan;
		m_TextClanName.text = clan.clanname;
		m_TextLevel.text = "Cấp " + clan.clanLevel;
		m_TextMember.text = clan.numberMember + "/" + clan.maxMember;
		m_TextRank.text = clan.rankClan;
		m_TextPoint.text = clan.clanPoint;
		m_TextOwner.text = clan.owner;
		m_TextNotify.text = clan.clanNotify;
		m_TextActivity.text = string.Join("\n", clan.clanActivity);
		// clanPercent is the progress to the next level, 0 to 100.
		m_ImgProgress.fillAmount = clan.clanPercent / 100f;
	}
}
