/*
 * Shows a row of toggles as a count: the first numActive toggles are turned on and the rest off.
 * Counts above the list size are capped; zero or negative turns all of them off. For example, with
 * 3 toggles and a count of 2, the first two are on.
 */
using System.Collections.Generic;
using UnityEngine;

public class ClanWarFlag : MonoBehaviour
{
    public List<ToggleScript> m_LstWarFlag;
    // Use this for initialization
    void Start()
    {
    }

    public void SetNumActiveFlag(int numActive)
    {
        if(numActive > m_LstWarFlag.Count)
        {
            numActive = m_LstWarFlag.Count;
        }
        for (int i = 0; i < m_LstWarFlag.Count; i++)
        {
            if (i < numActive)
            {
                m_LstWarFlag[i].SetOn();
            }
            else
            {
                m_LstWarFlag[i].SetOff();
            }
        }
    }
    // Update is called once per frame
    void Update()
    {
    }
}
