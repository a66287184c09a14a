using UnityEngine;
using UnityEngine.UI;
using melrano;

/// <summary>
/// Clan war result: the message in aString[0] when there is one, and the rewards in aLong.
/// </summary>
public class PopupClanChienReward : MonoBehaviour
{
	[SerializeField]
	private Text m_TextTitle;
	[SerializeField]
	private Transform m_TfReward;

	private void fillData(CommonVector cv)
	{
		if (cv.aString.Count > 0) {
			m_TextTitle.text = cv.aString[0];
		}
		PopupGif.initGift2(RewardModel.parseListReward(cv.aLong, true), m_TfReward);
		gameObject.GetComponent<TweenPopup>().onShow();
	}

	public void onClose()
	{
		gameObject.GetComponent<TweenPopup>().onHide((object data) => { Destroy(gameObject); });
	}

	public static void ShowYourSelf(CommonVector cv)
	{
		GameObject go = Util.createPrefabWithParent("Prefabs/ClanChien/PopupClanChienReward", Util.CanvasPopupPanel);
		go.GetComponent<PopupClanChienReward>().fillData(cv);
	}
}
