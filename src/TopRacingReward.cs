/*
 * Holds one rank threshold of a top racing event: its description and reward numbers.
 */
using UnityEngine;
using System.Collections.Generic;

public class TopRacingReward
{
    public string m_Title = string.Empty;    
    public List<int> m_RewardData = new List<int>();
    
    public TopRacingReward(string title, List<int> rewardData)
    {
        m_Title = title;
        m_RewardData = rewardData;
    }
}
