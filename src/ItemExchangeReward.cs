/*
 * Holds one exchangeable item: its first parsed reward, the remaining exchange count, the cost,
 * the icon path and the action URL.
 */
using UnityEngine;
using System.Collections.Generic;

public class ItemExchangeReward
{
    public RewardModel m_RewardModel = null;  
    public int m_NumExchangeLeft = -1;
    public int m_Cost = 10;
    public string m_PathIconFeat = string.Empty;
    public string m_UrlAction = string.Empty;
    public int m_ItemId = -1;

    public ItemExchangeReward(int itemId, List<long> rewardData, int numExchangeLeft, int cost)
    {
        // A name and description are filled in for every parsed reward, but only the first reward
        // is kept; with no rewards, m_RewardModel stays null.
        List<RewardModel> lstRw = RewardModel.parseListReward(rewardData);
        foreach (RewardModel rw in lstRw)
        {
            //parse nam desc
            string nameRew = RewardModel.ParseNameReward(rw.creatorType, rw.resKey, -1);
            string desc = RewardModel.ParseDescReward(rw.creatorType, rw.resKey, -1);
            rw.name = nameRew;
            rw.desc = desc;
        }

        if (lstRw.Count > 0)
        {
            m_RewardModel = lstRw[0];
        }

        m_ItemId = itemId;
        m_NumExchangeLeft = numExchangeLeft;
        m_Cost = cost;
        // The icon path is cleared here; ParseExchangeItemEvent sets it after construction.
        m_PathIconFeat = string.Empty;
    }
}
