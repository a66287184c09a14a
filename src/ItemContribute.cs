using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One row of a contribution ranking: rank (index from 0), member name and amount.
/// </summary>
public class ItemContribute : MonoBehaviour
{
	[SerializeField]
	private Text m_TextRank;
	[SerializeField]
	private Text m_TextName;
	[SerializeField]
	private Text m_TextContribute;

	public void InitData(int index, string name, string numbContribute, int type)
	{
		m_TextRank.text = (index + 1) + string.Empty;
		m_TextName.text = name;
		m_TextContribute.text = numbContribute;
	}
}
