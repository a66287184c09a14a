/*
 * Holds one day of a login event: the index from the JSON id, a title built from the day's
 * position, the reward numbers, and the button text and URL.
 */
using UnityEngine;
using System.Collections.Generic;

public class LoginReward
{
    public string m_Title = string.Empty;
    public List<int> m_RewardData = new List<int>();
    public string m_TextAction = string.Empty;
    public string m_UrlAction = string.Empty;
    public int m_IndexReward = -1;

    public LoginReward(int indexReward, string title, List<int> rewardData, string textAction, string urlAction)
    {
        m_IndexReward = indexReward;
        m_Title = title;
        m_RewardData = rewardData;
        m_TextAction = textAction;
        m_UrlAction = urlAction;
    }
}
