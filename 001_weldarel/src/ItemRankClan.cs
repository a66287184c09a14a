using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One row of an event's clan ranking; index starts at 0 for rank 1.
/// </summary>
public class ItemRankClan : MonoBehaviour
{
	[SerializeField]
	private Text m_TextRank;
	[SerializeField]
	private Text m_TextClanName;
	[SerializeField]
	private Text m_TextPoint;

	public void Init(int index, ClanModel clan)
	{
		m_TextRank.text = (index + 1) + string.Empty;
		m_TextClanName.text = clan.clanname;
		m_TextPoint.text = clan.clanPoint;
	}
}
