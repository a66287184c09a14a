using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Notice that the player reached a new VIP level, with the server's text.
/// </summary>
public class PopupUpVipInfoScript : MonoBehaviour
{
	[SerializeField]
	private Text m_TextInfo;

	void Start()
	{
		gameObject.GetComponent<TweenPopup>().onShow();
	}

	public void onClose()
	{
		gameObject.GetComponent<TweenPopup>().onHide((object data) => { Destroy(gameObject); });
	}

	public static void showYourself(string text)
	{
		GameObject go = Util.createPrefabWithParent("Prefabs/HomeScene/PopupUpVipInfo", Util.CanvasPopupPanel);
		go.GetComponent<PopupUpVipInfoScript>().m_TextInfo.text = text;
	}
}
