/*
 * Drives one clan-list popup that is reused rather than rebuilt. InitPopup registers the pool's
 * row binder once, clears the rows, shows the name box only in find mode and, in top mode,
 * requests the list at once. The top-list and find replies both arrive through ProcessKEvent,
 * which refills the pool, and the join reply only shows a toast. A row click asks for confirmation
 * before sending the join request for that row's clan.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using melrano;

/// <summary>
/// Clan list: mode 1 shows the top clans, mode 2 finds clans by name. A row asks to join its clan.
/// ClanScene keeps the popup and calls InitPopup again, so closing only hides it.
/// </summary>
public class PopupTopClan : GameStateListener
{
	public const int MODE_TOP = 1;
	public const int MODE_FIND = 2;

	[SerializeField]
	private VerticalPoolGroup m_VPool;
	[SerializeField]
	private GameObject m_GoFind;
	[SerializeField]
	private InputField m_InputName;

	/// <summary>
	/// Set on the first InitPopup so the cell binder is registered only once, even though ClanScene
	/// calls InitPopup every time it reopens the popup.
	/// </summary>
	private bool isInitPool;

	public void InitPopup(int mode)
	{
		if (!isInitPool) {
			isInitPool = true;
			m_VPool.howToUseCellData(delegate (GameObject go, object data) {
				ClanInfor clan = (ClanInfor)data;
				go.GetComponentInChildren<Text>().text = clan.name + " - Cấp " + clan.level + " - " + clan.numberMember + "/" + clan.maxMember;
				Button button = go.GetComponent<Button>();
				// Pooled row objects are handed different clans as the list scrolls or is
				// refilled. Removing the old listeners first keeps a click from also firing
				// handlers captured for clans the row showed earlier.
				button.onClick.RemoveAllListeners();
				button.onClick.AddListener(() => { onClanClick(clan); });
			});
		}
		// The rows are emptied before any request is sent, so a reopened popup never shows the
		// previous results while the new reply is still on its way.
		m_VPool.setAdapter(new List<object>(), true);
		m_GoFind.SetActive(mode == MODE_FIND);
		if (mode == MODE_TOP) {
			GGHttpRequest.getInstance().getClanList();
		}
	}

	public void onFindClick()
	{
		// An empty box sends nothing. Otherwise HTML tags are stripped from the typed name before
		// it is sent, so "<b>abc</b>" is searched as "abc".
		if (string.IsNullOrEmpty(m_InputName.text)) {
			return;
		}
		GGHttpRequest.getInstance().getClanByName(UIText.StripHTMLTags(m_InputName.text));
	}

	void onClanClick(ClanInfor clan)
	{
		PopupConfirm.showYourSelf("Bạn muốn gia nhập liên minh " + UIText.StringColor(clan.name, "yellow") + "?", "Đồng ý", "Hủy", (data) => {
			GGHttpRequest.getInstance().joinClan(clan.id);
		});
	}

	public void onClose()
	{
		Util.hideGo(gameObject);
	}

	public override void ProcessKEvent(int eventId, byte[] data)
	{
		base.ProcessKEvent(eventId, data);
		if (eventId == XConstant.CLAN_GET_TOPLIST || eventId == XConstant.CLAN_FIND_CLAN) {
			ClanList list = GGHttpRequest.parse<ClanList>(data);
			// An empty result still falls through to setAdapter below, so the old rows are cleared
			// along with the toast.
			if (list.clan.Count == 0) {
				Toast.show("Không tìm thấy liên minh", 1.5f);
			}
			m_VPool.setAdapter(list.clan.ConvertAll<object>(c => c), true);
		} else if (eventId == XConstant.CLAN_JOIN) {
			Toast.show("Đã gửi yêu cầu gia nhập", 1.5f);
		}
	}

	public static GameObject ShowYourself(int mode)
	{
		GameObject go = Util.createPrefabWithParent("Prefabs/ClanScene/PopupTopClan", Util.CanvasPopupPanel);
		go.GetComponent<PopupTopClan>().InitPopup(mode);
		return go;
	}
}
