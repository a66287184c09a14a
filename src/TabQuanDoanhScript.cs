using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Represents one tab cell in the tab strip. fillData stores the id and loads on and off sprites
/// for it, and turnOn and turnOff swap which image is visible. onClickUI reports the tab id to the
/// single registered callback.
/// </summary>
public class TabQuanDoanhScript : MonoBehaviour
{
	[SerializeField]
	private Image m_ImgOn;
	[SerializeField]
	private Image m_ImgOff;

	private OnPublicDataCallback onClickCB;
	public GameObject noteThuan;
	#region Properties
	public int tabId { get; private set; }

	#endregion

	#region Event EventStream

	public void onClickUI()
	{
		if (onClickCB != null)
		{
			onClickCB(tabId);
		}
	}

	#endregion

	#region Event OutStream

	public void onClickCallback(OnPublicDataCallback func) { onClickCB = func; }

	#endregion

	#region Public API

	/// <summary>
	/// getSpriteTab is called twice here, so the badge update inside it also runs twice per fill.
	/// </summary>
	public void fillData(int tabId)
	{
		this.tabId = tabId;
		m_ImgOn.sprite = getSpriteTab(tabId, true);
		m_ImgOff.sprite = getSpriteTab(tabId, false);
	}

	public void turnOff()
	{
		Util.hideGo(m_ImgOn.gameObject);
		Util.showGo(m_ImgOff.gameObject);
	}

	public void turnOn()
	{
		Util.hideGo(m_ImgOff.gameObject);
		Util.showGo(m_ImgOn.gameObject);
	}

	#endregion

	#region Private API
	/// <summary>
	/// Besides loading the sprite, this shows or hides the noteThuan badge: tab 2 uses
	/// m_IsnoteThuan and tab 0 uses m_IsnoteRen, and other tabs leave it unchanged. Example path:
	/// tabId 3 with isOn true loads "Images/Scene/MiniGame/QuanDoanh/quandoanh_3_on".
	/// </summary>
	private Sprite getSpriteTab(int tabId, bool isOn)
	{
		
		if (tabId==2) {
			if (UserModel.getInstance ().m_IsnoteThuan) {
				Util.showGo (noteThuan);
			} else {
				Util.hideGo (noteThuan);
			}
		}
		if (tabId==0) {
			Debug.Log ("REN:" + UserModel.getInstance ().m_IsnoteRen);
			if (UserModel.getInstance ().m_IsnoteRen) {
				Util.showGo (noteThuan);
			} else {
				Util.hideGo (noteThuan);
			}
		}
		string imgName = "quandoanh_" + tabId + ((isOn) ? "_on" : "_off");
		return Util.createSprite("Images/Scene/MiniGame/QuanDoanh/" + imgName);
	}

	void Update()
	{
	}
	#endregion
}
