/*
 * Start fills the notice, the trophy threshold and the approval toggle from the user's clan, then
 * plays the show tween. Save sends the stripped notice and the join condition as two separate
 * requests; the notice is stored locally only when the update-status reply arrives. Quit and
 * disband each ask for confirmation first. Either reply sets the clan id to -1, removes admin
 * rights, tells ClanScene to refresh if one is found, and closes the popup.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Clan settings for its admin: the notice, the join condition (trophies, approval), leaving and
/// disbanding the clan.
/// </summary>
public class PopupSettingClan : GameStateListener
{
	[SerializeField]
	private InputField m_InputNotify;
	[SerializeField]
	private InputField m_InputTrophy;
	[SerializeField]
	private Toggle m_ToggleNeedConfirm;

	void Start()
	{
		ClanModel clan = UserModel.getInstance().userClan;
		m_InputNotify.text = clan.clanNotify;
		m_InputTrophy.text = clan.trophyToJoin + string.Empty;
		m_ToggleNeedConfirm.isOn = clan.isNeedPermissionToJoin;
		gameObject.GetComponent<TweenPopup>().onShow();
	}

	public void onSaveClick()
	{
		GGHttpRequest.getInstance().updateClanNotify(UIText.StripHTMLTags(m_InputNotify.text));
		int trophy = 0;
		// An empty or non-numeric field leaves trophy at 0, so "abc" is sent as 0.
		int.TryParse(m_InputTrophy.text, out trophy);
		// The approval condition is sent as 1 when the toggle is on and as 0 when it is off.
		GGHttpRequest.getInstance().sendJoinClanCondition(trophy, m_ToggleNeedConfirm.isOn ? 1 : 0);
	}

	public void onQuitClick()
	{
		PopupConfirm.showYourSelf("Bạn muốn rời liên minh?", "Đồng ý", "Hủy", (data) => {
			GGHttpRequest.getInstance().quitClan();
		});
	}

	public void onDestroyClick()
	{
		PopupConfirm.showYourSelf("Bạn muốn giải tán liên minh?", "Đồng ý", "Hủy", (data) => {
			GGHttpRequest.getInstance().destroyClan();
		});
	}

	public void onClose()
	{
		gameObject.GetComponent<TweenPopup>().onHide((object data) => { Destroy(gameObject); });
	}

	public override void ProcessKEvent(int eventId, byte[] data)
	{
		base.ProcessKEvent(eventId, data);
		if (eventId == XConstant.CLAN_UPDATE_STATUS) {
			// The notice is read again from the input when the reply arrives, so the field's
			// current text is what gets stored.
			UserModel.getInstance().userClan.clanNotify = UIText.StripHTMLTags(m_InputNotify.text);
			Toast.show("Đã lưu", 1.5f);
		} else if (eventId == XConstant.CLAN_QUIT || eventId == XConstant.CLAN_DESTROY) {
			UserModel.getInstance().userClan.clanId = -1;
			UserModel.getInstance().isClanAdmin = false;
			ClanScene scene = FindObjectOfType<ClanScene>();
			if (scene != null) {
				scene.onUpdateClanState();
			}
			onClose();
		}
	}

	public static void ShowYourself()
	{
		Util.createPrefabWithParent("Prefabs/ClanScene/PopupSettingClan", Util.CanvasPopupPanel);
	}
}
