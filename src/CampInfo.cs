/*
 * Holds one battleground camp: its id, the attack fee read from the threshold key, the event's
 * feat image, and the strike and reward URLs.
 */
using UnityEngine;

public class CampInfo
{
    public int m_Id = -1;
    public int m_FeeAttack = 0;
    public string m_PathImageFeat = null;
    public string m_UrlStrike = null;
    public string m_UrlReward = null;

    public CampInfo(int id, int feeAttack, string pathImgFeat, string urlStrike, string urlReward)
    {
        m_Id = id;
        m_FeeAttack = feeAttack;
        m_UrlStrike = urlStrike;
        m_UrlReward = urlReward;
        m_PathImageFeat = pathImgFeat;
    }
}
