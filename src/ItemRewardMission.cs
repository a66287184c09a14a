using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Reward cell with an optional note under it; an empty note hides the note label.
/// </summary>
public class ItemRewardMission : BaseRewardItem
{
	[SerializeField]
	private Text m_TextNote;

	public void InitData(RewardModel reward, string note)
	{
		base.InitData(reward);
		if (string.IsNullOrEmpty(note)) {
			Util.hideGo(m_TextNote.gameObject);
		} else {
			Util.showGo(m_TextNote.gameObject);
			m_TextNote.text = note;
		}
	}
}
