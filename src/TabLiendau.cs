/*
 * Represents one tab button. A click forwards m_TabIndex to the owning TabsTeamLd. SetOn shows the
 * selected or unselected look by setting the title white or gray and turning both toggles on or
 * off.
 */
using UnityEngine;
using UnityEngine.UI;

public class TabLiendau : MonoBehaviour {

    public ToggleScript m_ToggleButton;
    public ToggleScript m_ToggleFlag;
    public Text m_TextTitle;
    public int m_TabIndex;
    public TabsTeamLd m_TabsTeamLd;

    // Use this for initialization
    void Start () {
		
	}

    public void TabClick () {
        // A tab with no owner assigned ignores clicks.
        if (m_TabsTeamLd != null)
        {
            m_TabsTeamLd.TabClick(m_TabIndex);
        }
    }
	
	// Update is called once per frame
	void Update () {
		
	}

    public void SetOn (bool tabOn)
    {
        if (tabOn)
        {
            m_TextTitle.color = Color.white;
            m_ToggleButton.SetOn();
            m_ToggleFlag.SetOn();
        }
        else
        {
            m_TextTitle.color = Color.gray;
            m_ToggleButton.SetOff();
            m_ToggleFlag.SetOff();
        }
    }
}
