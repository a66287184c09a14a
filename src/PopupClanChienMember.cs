/*
 * ShowYourself builds the popup from its prefab and hands fillData the war's maximum and the
 * member list. fillData binds each pooled cell to a MemberJoinWar and gives the cell
 * OnMemberSelectChanged as its callback, so the selected/max counter can be refreshed from the
 * cells. The list is held by reference, so selection flags set on its entries are what
 * countSelected and ButtonConfirmClick read. Confirm refuses more than the maximum and otherwise
 * sends the selected user ids; the confirm reply marks the war scene confirmed, hides its confirm
 * button and closes the popup.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Leader's list of clan members for the war: ticks choose who fights, at most the war's maximum,
/// and the confirm button sends the chosen user ids.
/// </summary>
public class PopupClanChienMember : GameStateListener
{
	/// <summary>
	/// One member in the list; m_Selected is shared with the cell that shows it.
	/// </summary>
	public class MemberJoinWar
	{
		public long m_UserId;
		public string m_MemberName;
		public int m_Level;
		public bool m_Selected;

		public MemberJoinWar(long userId, string memberName, int level)
		{
			m_UserId = userId;
			m_MemberName = memberName;
			m_Level = level;
		}
	}

	[SerializeField]
	private VerticalPoolGroup m_VPool;
	[SerializeField]
	private Text m_TextNumSelected;

	private int mMaxMember;
	private List<MemberJoinWar> mLstMember = new List<MemberJoinWar>();

	void Start()
	{
		gameObject.GetComponent<TweenPopup>().onShow();
	}

	private void fillData(int maxMember, List<MemberJoinWar> lstMember)
	{
		mMaxMember = maxMember;
		mLstMember = lstMember;
		// The binder runs for each pooled cell as it is filled, so a reused cell is given the
		// callback and its new member again.
		m_VPool.howToUseCellData(delegate (GameObject go, object data) {
			CellClanMember cell = go.GetComponent<CellClanMember>();
			cell.m_MemberSelectChangedCb = OnMemberSelectChanged;
			cell.SetData((MemberJoinWar)data);
		});
		// The pool adapter takes a list of object; m => m keeps the same MemberJoinWar instances,
		// so selection flags stay on the entries of mLstMember.
		m_VPool.setAdapter(lstMember.ConvertAll<object>(m => m), true);
		// Shows the starting count at once, for example 0/5 when no member starts selected and the
		// maximum is 5.
		OnMemberSelectChanged();
	}

	private int countSelected()
	{
		int num = 0;
		foreach (MemberJoinWar member in mLstMember) {
			if (member.m_Selected) {
				num++;
			}
		}
		return num;
	}

	public void OnMemberSelectChanged()
	{
		m_TextNumSelected.text = countSelected() + "/" + mMaxMember;
	}

	public void ButtonConfirmClick()
	{
		// Only an excess is refused; with nothing selected, an empty id list is sent.
		if (countSelected() > mMaxMember) {
			Toast.show("Chỉ được chọn tối đa " + mMaxMember + " thành viên", 1.5f);
			return;
		}
		List<long> lstUserId = new List<long>();
		foreach (MemberJoinWar member in mLstMember) {
			if (member.m_Selected) {
				lstUserId.Add(member.m_UserId);
			}
		}
		GGHttpRequest.getInstance().daichienConfirmMember(lstUserId);
	}

	public void ButtonCloseClick()
	{
		gameObject.GetComponent<TweenPopup>().onHide((object data) => { Destroy(gameObject); });
	}

	public override void ProcessKEvent(int eventId, byte[] data)
	{
		base.ProcessKEvent(eventId, data);
		if (eventId == XConstant.DAICHIEN_CLAN_CONFIRM_MEMBER) {
			Toast.show("Đã xác nhận đội hình ra trận", 1.5f);
			ClanChienScene scene = ClanChienScene.GetInstance();
			if (scene != null) {
				scene.m_HasConfirmWarMember = true;
				scene.m_FrameAction.ShowButtonConfirmMember(false);
			}
			// Plays the hide tween, and the popup is destroyed when it ends.
			ButtonCloseClick();
		}
	}

	public static void ShowYourself(int maxMember, List<MemberJoinWar> lstMember)
	{
		GameObject go = Util.createPrefabWithParent("Prefabs/ClanChien/PopupClanChienMember", Util.CanvasPopupPanel);
		go.GetComponent<PopupClanChienMember>().fillData(maxMember, lstMember);
	}
}
