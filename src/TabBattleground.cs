using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A battleground tab button with on and off images; a click passes the tab id to the scene.
/// </summary>
public class TabBattleground : MonoBehaviour
{
	[SerializeField]
	private Image m_ImgOn;
	[SerializeField]
	private Image m_ImgOff;

	private OnPublicDataCallback onClickCB;

	public int tabId { get; private set; }

	public void onClickUI()
	{
		if (onClickCB != null) {
			onClickCB(tabId);
		}
	}

	public void onClickCallback(OnPublicDataCallback func)
	{
		onClickCB = func;
	}

	public void fillData(int tabId)
	{
		this.tabId = tabId;
		m_ImgOn.sprite = Util.createSprite("Images/Scene/Battleground/tab_on_" + tabId);
		m_ImgOff.sprite = Util.createSprite("Images/Scene/Battleground/tab_off_" + tabId);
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
}
