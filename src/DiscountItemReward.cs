/*
 * Holds one entry of a discount item event, with its text fields kept as the server sent them.
 * ParseDiscountItemEvent fills the level and VIP requirements from threshold1Desc and
 * threshold2Desc. It stores the percent as the text of an int, and every entry of the event gets
 * the same price image.
 */
using UnityEngine;
using System.Collections.Generic;

public class DiscountItemReward
{
    public string m_requireLvl = string.Empty;
    public string m_requireVIP = string.Empty;
    public List<int> m_RewardData = new List<int>();
    public string m_TextAction = string.Empty;
    public string m_UrlAction = string.Empty;
    public string m_discountPercent = string.Empty;
    public string m_fullPriceDesc = string.Empty;
    public string m_priceDesc = string.Empty;
    public string m_imgPrice = string.Empty;
    public int m_IndexReward = -1;

    public DiscountItemReward(int indexReward, string requireLvl, string requireVIP, List<int> rewardData, string textAction, string urlAction,
        string discountPercent,
        string fullPrice,
        string price,
        string imgPrice)
    {
        m_IndexReward = indexReward;
        m_requireLvl = requireLvl;
        m_requireVIP = requireVIP;
        m_RewardData = rewardData;
        m_TextAction = textAction;
        m_UrlAction = urlAction;
        m_fullPriceDesc = fullPrice;
        m_priceDesc = price;
        m_imgPrice = imgPrice;
        m_discountPercent = discountPercent;
    }
}
