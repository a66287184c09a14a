/*
 * Fills one selectable row with a hero's stats and its owner's screen name, and reports the owner
 * username and hero id through m_HeroMemberSelectedCb when the row is clicked. SetCellInfo must
 * run before OnClick because it stores the values the callback receives. It also sets the
 * contributed flag from EditorClanScene's list of contributed member heroes. Owners already in
 * that list get a note naming their hero, and clicks on their row are refused with a toast.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using System.Collections.Generic;

public class CellHeroMember : MonoBehaviour
{

	public Text m_TextLucChien;
	public Text m_TextOwner;
	public Text m_TextAtk;
	public Text m_TextDef;
	public Text m_TextHp;
	public Text m_TextRage;
	public HeroHeadScript m_HeroHead;
	public Text m_TextNote;
	
	private bool m_HasContributed;

	public UnityAction<string, int> m_HeroMemberSelectedCb;

	// Use this for initialization
	void Start ()
	{
	
	}

	string m_UsernameOwner;
	int m_HeroId;

	public void SetCellInfo (string username,string screenname, HeroModel hm)
	{
		m_UsernameOwner = username;
		m_HeroId = hm.resKey;

		m_HeroHead.SetHero (hm);
		m_TextLucChien.text = "LC: " + hm.getLucChien () + "";
		m_TextOwner.text = screenname;
		m_TextAtk.text = hm.getStrAtkPoint (1);
		m_TextDef.text = hm.getStrDefPoint (1);
		m_TextHp.text = hm.getStrHpPoint (1);
		m_TextRage.text = hm.getStrAngerPoint (1);

		// Flag and note are reset first so a call never keeps the state of an earlier call.
		m_HasContributed = false;
		m_TextNote.text = "";

		// Matching is by owner username only, so any hero contributed by the same owner blocks
		// this row, whichever hero it shows. The first match supplies the note.
		List<EditorClanScene.MemberHero> lstMemberHero = EditorClanScene.mInstance.GetListMemberAndHeroContributed ();
		foreach (EditorClanScene.MemberHero memberHero in lstMemberHero) {
			if(memberHero.mUserNameOwner.Equals(username)) {
				m_HasContributed = true;
				m_TextNote.text = "Đã dùng tướng " + memberHero.mHeroName;
				break;
			}
		}
	}

	public void OnClick ()
	{
		if (m_HasContributed) {
			Toast.show("Mỗi thành viên chỉ được góp một tướng", 1.5f);
			return;
		}

		// With no callback assigned, a click on a row that has not contributed does nothing.
		if (m_HeroMemberSelectedCb != null) {
			m_HeroMemberSelectedCb (m_UsernameOwner, m_HeroId);
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
}
