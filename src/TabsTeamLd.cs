/*
 * Keeps a list of TabLiendau tabs in a single-selection state. Start selects the first tab.
 * TabClick selects by each tab's m_TabIndex and then reports the index to m_TabClickCb, unless
 * switching is locked, in which case only m_SwitchTabWhenDisableCb runs.
 */
using System.Collections.Generic;
using UnityEngine;

public class TabsTeamLd : MonoBehaviour {

    public List<TabLiendau> m_LstTab;
    public System.Action <int> m_TabClickCb;
    public System.Action m_SwitchTabWhenDisableCb;
    [HideInInspector] public bool m_LockSwitchTab = false;

    // Use this for initialization
    void Start () {
        if (m_LstTab != null)
        {
            m_LstTab[0].SetOn(true);
        }
    }

    /// <summary>
    /// Selects by position in m_LstTab, not by m_TabIndex as TabClick does. The two match only when
    /// the indexes equal the positions.
    /// </summary>
    public void SetTabActive (int tabIdx)
    {
        if (m_LstTab != null)
        {
            for (int i = 0; i < m_LstTab.Count; i++)
            {
                m_LstTab[i].SetOn((i == tabIdx));
            }
        }
    }

    // Tab action
    public void TabClick (int tabIndex)
    {
        // While locked, no tab visuals change and m_TabClickCb is not called.
        if (m_LockSwitchTab)
        {
            Debug.Log("------- Tab has been locked");
            if (m_SwitchTabWhenDisableCb != null) m_SwitchTabWhenDisableCb.Invoke();
            return;
        }

        if (m_LstTab != null)
        {
            foreach (TabLiendau tab in m_LstTab)
            {
                tab.SetOn( tab.m_TabIndex == tabIndex );
            }
        }

        // Listeners are called after the tab visuals are updated.
        if (m_TabClickCb != null) m_TabClickCb.Invoke(tabIndex);
    }

	// Update is called once per frame
	void Update () {
		
	}
}
