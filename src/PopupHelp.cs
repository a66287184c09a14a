/*
 * showYourself creates the popup and writes the title and content into its two text fields; Start
 * plays the show tween, and onClose destroys the popup once the hide tween ends.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Title and help text of a feature.
/// </summary>
public class PopupHelp : MonoBehaviour
{
	[SerializeField]
	private Text m_TextTitle;
	[SerializeField]
	private Text m_TextContent;

	void Start()
	{
		gameObject.GetComponent<TweenPopup>().onShow();
	}

	public void onClose()
	{
		gameObject.GetComponent<TweenPopup>().onHide((object data) => { Destroy(gameObject); });
	}

	public static void showYourself(string title, string content)
	{
		GameObject go = Util.createPrefabWithParent("Prefabs/Common/PopupHelp", Util.CanvasPopupPanel);
		PopupHelp popup = go.GetComponent<PopupHelp>();
		popup.m_TextTitle.text = title;
		popup.m_TextContent.text = content;
	}
}
