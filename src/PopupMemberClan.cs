/*
 * initPopup binds the pool once, shows the clan's cached member list right away and asks the
 * server for a fresh one; the member reply is parsed into the user's clan and the list is shown
 * again. Tapping a row asks for confirmation before expelling that member, and the kick reply
 * triggers another member request, so the list refreshes after each expel. ShowYourself returns
 * the GameObject so the caller can keep it and reopen it.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using melrano;

/// <summary>
/// Members of the player's clan; a clan admin can expel a member by tapping the row. ClanScene
/// keeps the popup and calls initPopup again, so closing only hides it.
/// </summary>
public class PopupMemberClan : GameStateListener
{
	[SerializeField]
	private VerticalPoolGroup m_VPool;

	private bool isInitPool;

	public void initPopup()
	{
		// The binder is set only once, although initPopup runs each time the popup is reopened.
		if (!isInitPool) {
			isInitPool = true;
			m_VPool.howToUseCellData(delegate (GameObject go, object data) {
				MemberModel member = (MemberModel)data;
				go.GetComponentInChildren<Text>().text = member.name + " - Cấp " + member.level + " - " + member.trophy;
				Button button = go.GetComponent<Button>();
				// Listeners are cleared before a reused cell is bound, so a tap acts only on the
				// member the row shows now.
				button.onClick.RemoveAllListeners();
				button.onClick.AddListener(() => { onMemberClick(member); });
			});
		}
		// The cached list fills the view at once, and the request below replaces it when the reply
		// arrives.
		m_VPool.setAdapter(UserModel.getInstance().userClan.getListClanMember().ConvertAll<object>(m => m), true);
		GGHttpRequest.getInstance().getClanMember(UserModel.getInstance().userClan.clanId);
	}

	void onMemberClick(MemberModel member)
	{
		// Taps do nothing for non-admins or on the user's own row.
		if (!UserModel.getInstance().isClanAdmin || member.id == UserModel.getInstance().baseInfo.id) {
			return;
		}
		PopupConfirm.showYourSelf("Bạn muốn đuổi " + UIText.StringColor(member.name, "yellow") + " khỏi liên minh?", "Đồng ý", "Hủy", (data) => {
			GGHttpRequest.getInstance().kickMember(member.id);
		});
	}

	public void onClose()
	{
		Util.hideGo(gameObject);
	}

	public override void ProcessKEvent(int eventId, byte[] data)
	{
		base.ProcessKEvent(eventId, data);
		if (eventId == XConstant.CLAN_GET_CLANMEMBER) {
			ClanInfor clanInfor = GGHttpRequest.parse<ClanInfor>(data);
			UserModel.getInstance().userClan.parseMemberList(clanInfor);
			m_VPool.setAdapter(UserModel.getInstance().userClan.getListClanMember().ConvertAll<object>(m => m), true);
		} else if (eventId == XConstant.CLAN_KICK_MEMBER) {
			GGHttpRequest.getInstance().getClanMember(UserModel.getInstance().userClan.clanId);
		}
	}

	public static GameObject ShowYourself()
	{
		GameObject go = Util.createPrefabWithParent("Prefabs/ClanScene/PopupMemberClan", Util.CanvasPopupPanel);
		go.GetComponent<PopupMemberClan>().initPopup();
		return go;
	}
}
