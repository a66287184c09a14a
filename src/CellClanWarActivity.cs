/*
 * Fills one clan war log row from a ClanWarActivity: names on both sides, won flags, time and a
 * coloured status line, and keeps the activity for the watch button.
 */
using UnityEngine;
using UnityEngine.UI;

public class CellClanWarActivity : MonoBehaviour {

	public Text m_TextPlayerAtk;
	public Text m_TextClanAtk;
	public Text m_TextPlayerDef;
	public Text m_TextClanDef;
	public Text m_TextStatus;
	public Text m_TextTime;
	public GameObject m_ImgAtkSuccess;
	public GameObject m_ImgAtkFail;
	public GameObject m_ImgDefSuccess;
	public GameObject m_ImgDefFail;
	public ClanWarFlag m_ClanFlagWin;

	ClanWarActivity m_Activity;
	void Start () {
		
	}

	/// <summary>
	/// Each setter shows one icon of its pair and hides the other, so each side shows only success
	/// or only failure.
	/// </summary>
	public void SetThuSuccess (bool success) {
		m_ImgDefSuccess.SetActive (success);
		m_ImgDefFail.SetActive (!success);
	}

	public void SetAtkSuccess (bool success) {
		m_ImgAtkSuccess.SetActive (success);
		m_ImgAtkFail.SetActive (!success);
	}

	public void SetInfo (ClanWarActivity log) {
		m_Activity = log;
		m_TextPlayerAtk.text = log.mPlayerAtk;
		m_TextPlayerDef.text = log.mPlayerDef;
		m_TextClanAtk.text = log.mClanAtk;
		m_TextClanDef.text = log.mClanDef;
		m_ClanFlagWin.SetNumActiveFlag (log.mFlagWin);
		m_TextTime.text = Util.getTimeDisplay (log.mTime);

		// atkOrDef picks which side the status describes, and winOrLose 0 is a loss for that side;
		// for example, atkOrDef 1 with winOrLose 0 marks the attack as succeeded and the defence
		// as failed. Other atkOrDef values leave the status and icons unchanged.
		if (log.atkOrDef == 0) {
			if (log.winOrLose == 0) {
				m_TextStatus.text = UIText.StringColor ("Công thất bại", "#cd0000");
				SetThuSuccess (true);
				SetAtkSuccess (false);
			} else {
				m_TextStatus.text = UIText.StringColor ("Công thành công", "#d2d200");
				SetThuSuccess (false);
				SetAtkSuccess (true);
			}
		} else if (log.atkOrDef == 1) {
			if (log.winOrLose == 0) {
				m_TextStatus.text = UIText.StringColor ("Thủ thất bại", "#cd0000");
				SetThuSuccess (false);
				SetAtkSuccess (true);
			} else {
				m_TextStatus.text = UIText.StringColor ("Thủ thành công", "#d2d200");
				SetThuSuccess (true);
				SetAtkSuccess (false);
			}
		}
	}

	public void OnWatchMatchClick () {
		// Uses the battle id from the activity stored by the last SetInfo call.
		GGHttpRequest.getInstance ().daichienLogAttack (m_Activity.m_BattleId);
	}

	void Update () {
		
	}
}
