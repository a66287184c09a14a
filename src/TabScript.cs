using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One tab of a tab bar: an "on" and an "off" look, an id, and a click that reports that id.
/// </summary>
public class TabScript : MonoBehaviour
{
    public int tabId;
    [SerializeField]
    private GameObject m_GoOn;
    [SerializeField]
    private GameObject m_GoOff;
    [SerializeField]
    private Text m_TxtName;

    private OnPublicDataCallback onClickCB;

    /// <summary>
    /// Hooked to the tab's button; sends tabId to the callback.
    /// </summary>
    public void onClickUI()
    {
        if (onClickCB != null)
        {
            onClickCB(tabId);
        }
    }

    public void onClickCallback(OnPublicDataCallback func)
    {
        onClickCB = func;
    }

    public void setData(int tabId, string nameTab)
    {
        this.tabId = tabId;
        m_TxtName.text = nameTab;
    }

    public void turnOn()
    {
        Util.hideGo(m_GoOff);
        Util.showGo(m_GoOn);
    }

    public void turnOff()
    {
        Util.hideGo(m_GoOn);
        Util.showGo(m_GoOff);
    }
}
