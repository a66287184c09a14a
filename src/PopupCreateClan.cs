/*
 * Reads a clan name, strips HTML tags from it and asks the server to create the clan. When the
 * create reply arrives, the parsed ClanInfor becomes the user's clan with admin rights, the
 * optional callback receives it, and the popup closes. ShowYourself sets the callback right after
 * the prefab is created.
 */
using UnityEngine;
using UnityEngine.UI;
using melrano;

/// <summary>
/// Clan name input; the new clan becomes the player's, with the player as its leader, and the
/// caller is told.
/// </summary>
public class PopupCreateClan : GameStateListener
{
	[SerializeField]
	private InputField m_InputName;

	private OnPublicDataCallback onCreatedCallback;

	void Start()
	{
		gameObject.GetComponent<TweenPopup>().onShow();
	}

	public void onCreateClick()
	{
		// Tags are stripped before the empty check, so a name made only of tags counts as empty.
		string name = UIText.StripHTMLTags(m_InputName.text);
		if (string.IsNullOrEmpty(name)) {
			Toast.show("Bạn cần nhập tên liên minh", 1.5f);
			return;
		}
		GGHttpRequest.getInstance().createClan(name);
	}

	public void onClose()
	{
		gameObject.GetComponent<TweenPopup>().onHide((object data) => { Destroy(gameObject); });
	}

	public override void ProcessKEvent(int eventId, byte[] data)
	{
		base.ProcessKEvent(eventId, data);
		if (eventId == XConstant.CLAN_CREATE_NEW) {
			ClanInfor clanInfor = GGHttpRequest.parse<ClanInfor>(data);
			UserModel.getInstance().userClan = new ClanModel(clanInfor);
			UserModel.getInstance().isClanAdmin = true;
			if (onCreatedCallback != null) {
				onCreatedCallback(clanInfor);
			}
			onClose();
		}
	}

	public static void ShowYourself(OnPublicDataCallback callback)
	{
		GameObject go = Util.createPrefabWithParent("Prefabs/ClanScene/PopupCreateClan", Util.CanvasPopupPanel);
		go.GetComponent<PopupCreateClan>().onCreatedCallback = callback;
	}
}
