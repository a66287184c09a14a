/*
 * Holds one threshold reward of an accumulation event: the feat total needed, its label, the
 * reward numbers, and the button text and URL. ParseAccumulatedEvent builds one per list entry and
 * takes the index from the JSON id.
 */
using UnityEngine;
using System.Collections.Generic;

public class AccumulatedReward
{
    public int m_AccumulatedFeat = 0;
    public string m_Title = string.Empty;    
    public List<int> m_RewardData = new List<int>();
    public string m_TextAction = string.Empty;
    public string m_UrlAction = string.Empty;
    public int m_IndexReward = -1;

    public AccumulatedReward(int indexReward, string title, List<int> rewardData, int accumulatedFeat, string textAction, string urlAction)
    {
        m_IndexReward = indexReward;
        m_Title = title;
        m_RewardData = rewardData;
        m_AccumulatedFeat = accumulatedFeat;
        m_TextAction = textAction;
        m_UrlAction = urlAction;
    }
}
