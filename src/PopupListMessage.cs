/*
 * showYourSelf hands the popup its list and shows index 0. mIndex keeps the shown message, and the
 * page label reads, for example, 2/5. With 3 messages, a tap at index 2 fails 3 < 3, so the hide
 * tween plays and the popup is destroyed when it ends.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Server messages shown one at a time; the button goes to the next and closes after the last.
/// </summary>
public class PopupListMessage : MonoBehaviour
{
	[SerializeField]
	private Text m_TextMessage;
	[SerializeField]
	private Text m_TextPage;

	private List<string> mLstMessage;
	private int mIndex;

	void Start()
	{
		gameObject.GetComponent<TweenPopup>().onShow();
	}

	private void showMessage(int index)
	{
		mIndex = index;
		m_TextMessage.text = mLstMessage[index];
		m_TextPage.text = (index + 1) + "/" + mLstMessage.Count;
	}

	public void onNextClick()
	{
		if (mIndex + 1 < mLstMessage.Count) {
			showMessage(mIndex + 1);
		} else {
			gameObject.GetComponent<TweenPopup>().onHide((object data) => { Destroy(gameObject); });
		}
	}

	public static void showYourSelf(List<string> lstMessage)
	{
		GameObject go = Util.createPrefabWithParent("Prefabs/HomeScene/PopupListMessage", Util.CanvasPopupPanel);
		PopupListMessage popup = go.GetComponent<PopupListMessage>();
		popup.mLstMessage = lstMessage;
		// The list needs at least one message, as index 0 is read at once.
		popup.showMessage(0);
	}
}
