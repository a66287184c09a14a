/*
 * Strips HTML tags from the typed message and sends it as a challenge through either the world or
 * the clan chat request, passing along the matching last-request time kept in MiniModel.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Posts a challenge (chat type 7) with the player's message, to the world chat or to the clan
/// chat.
/// </summary>
public class PopupChatConfirmControl : MonoBehaviour
{
	public const int TYPE_CHALLENGE = 7;

	[SerializeField]
	private InputField m_InputMessage;

	/// <summary>
	/// Defaults to false, so a popup that showYourself did not set up sends to the clan chat.
	/// </summary>
	private bool mIsWorld;

	void Start()
	{
		gameObject.GetComponent<TweenPopup>().onShow();
	}

	public void onConfirmClick()
	{
		// No length or empty check follows, so an empty message is still sent.
		string txt = UIText.StripHTMLTags(m_InputMessage.text);
		if (mIsWorld) {
			GGHttpRequest.getInstance().sendChatWorldFigh(MiniModel.Instance.chatWorldLastReqTime, TYPE_CHALLENGE, txt);
		} else {
			GGHttpRequest.getInstance().sendClanMessenger(MiniModel.Instance.chatClanLastReqTime, TYPE_CHALLENGE, txt);
		}
		// Closes straight after sending, without waiting for the server's reply.
		onClose();
	}

	public void onClose()
	{
		gameObject.GetComponent<TweenPopup>().onHide((object data) => { Destroy(gameObject); });
	}

	public static void showYourself(bool isWorld)
	{
		GameObject go = Util.createPrefabWithParent("Prefabs/ChatScene/PopupChatConfirm", Util.CanvasPopupPanel);
		go.GetComponent<PopupChatConfirmControl>().mIsWorld = isWorld;
	}
}
