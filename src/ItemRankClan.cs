using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One row of an event's clan ranking; index is the row in the event list, where row 0 is the
/// event info cell, so the first clan comes with index 1 and that is its rank.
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
		m_TextRank.text = index + string.Empty;
		m_TextClanName.text = clan.clanname;
		m_TextPoint.text = clan.clanPoint;
	}
}
