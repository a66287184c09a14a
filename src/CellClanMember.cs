/*
 * Shows one clan member row with a checkbox and keeps the member's m_Selected flag in step with
 * the toggle, notifying m_MemberSelectChangedCb after each click.
 */
using UnityEngine;
using UnityEngine.UI;

public class CellClanMember : MonoBehaviour {

	public Text m_TextMemberName;
	public Text m_TextLevel;
	public ToggleScript m_ToggleCheck;
	PopupClanChienMember.MemberJoinWar mWarMember;
	public UnityEngine.Events.UnityAction m_MemberSelectChangedCb;

	void Start () {
		
	}

	public void SetData (PopupClanChienMember.MemberJoinWar member) {
		m_TextMemberName.text = member.m_MemberName;
		m_TextLevel.text = "Cấp: " + member.m_Level;
		mWarMember = member;

		if (member.m_Selected) {
			m_ToggleCheck.SetOn ();
		} else {
			m_ToggleCheck.SetOff ();
		}
	}

	public void OnClick () {
		if (m_ToggleCheck.m_IsOn) {
			m_ToggleCheck.SetOff ();
		} else {
			m_ToggleCheck.SetOn ();
		}
		// Writes the new toggle state into the MemberJoinWar object stored by SetData; before
		// SetData, a click only flips the toggle.
		if (mWarMember != null) {
			mWarMember.m_Selected = m_ToggleCheck.m_IsOn;
		}
		if (m_MemberSelectChangedCb != null) {
			m_MemberSelectChangedCb ();
		}
	}

	void Update () {
		
	}
}
