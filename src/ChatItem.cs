using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One chat line. Type 7 lines are challenges: an open one shows the accept button, a fought one
/// (two names) shows who fought and the replay button.
/// </summary>
public class ChatItem : MonoBehaviour
{
	[SerializeField]
	private Image m_ImgAvatar;
	[SerializeField]
	private Text m_TextName;
	[SerializeField]
	private Text m_TextMessage;
	[SerializeField]
	private GameObject m_GoConfirm;
	[SerializeField]
	private GameObject m_GoView;

	private ChatModel mChat;
	public OnPublicDataCallback onClickCB;
	public OnPublicDataCallback ConfirmClickCB;
	public OnPublicDataCallback onViewClickCB;

	public void initData(ChatModel chat)
	{
		mChat = chat;
		m_ImgAvatar.sprite = Util.getSpriteHeroHead(chat.avatarId);
		m_TextName.text = chat.screenName;

		bool isFought = chat.type == 7 && chat.lstName != null && chat.lstName.Count >= 2;
		if (isFought) {
			m_TextMessage.text = chat.lstName[0] + " - " + chat.lstName[1] + ": " + chat.message;
		} else {
			m_TextMessage.text = chat.message;
		}
		m_GoConfirm.SetActive(chat.type == 7 && !isFought && chat.userId != UserModel.getInstance().baseInfo.id);
		m_GoView.SetActive(isFought);
	}

	/// <summary>
	/// Size after the text is set; the chat list measures its cells with it.
	/// </summary>
	public Vector2 contentSize {
		get {
			Canvas.ForceUpdateCanvases();
			Rect rect = gameObject.GetComponent<RectTransform>().rect;
			return new Vector2(rect.width, rect.height);
		}
	}

	public void onClick()
	{
		if (onClickCB != null) {
			onClickCB(mChat);
		}
	}

	public void onConfirmClick()
	{
		if (ConfirmClickCB != null) {
			ConfirmClickCB(mChat);
		}
	}

	public void onViewClick()
	{
		if (onViewClickCB != null) {
			onViewClickCB(mChat);
		}
	}
}
