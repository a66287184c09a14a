/*
 * Holds one growth fund reward: its index from the JSON id, the threshold description, the reward
 * numbers, and the button text and URL. ParseGrowthFundEvent creates one per accumulatedRewardList
 * entry.
 */
using UnityEngine;
using System.Collections.Generic;

public class GrowthFundReward
{
    public List<int> m_RewardData = new List<int>();
    public string m_TextAction = string.Empty;
    public string m_UrlAction = string.Empty;
    public string m_thresholdDesc = string.Empty;
    public int m_IndexReward = -1;

    public GrowthFundReward(int indexReward, string thresholdDesc, List<int> rewardData, string textAction, string urlAction)
    {
        m_IndexReward = indexReward;
        m_thresholdDesc = thresholdDesc;
        m_RewardData = rewardData;
        m_TextAction = textAction;
        m_UrlAction = urlAction;
    }
}
