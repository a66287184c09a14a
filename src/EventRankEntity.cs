/*
 * Holds one ranked player of a top racing event: avatar and feat image paths, name, feat total and
 * its label. m_Index is the zero-based position in the server's topList.
 */
using UnityEngine;

public class EventRankEntity
{
    public string m_PathImageAvt = string.Empty;
    public string m_PathImageFeat = string.Empty;
    public string m_Name = string.Empty;
    public int m_FeatValue = 0;
    public int m_Index = 0;
    public string m_FeatDesc = string.Empty;

    public EventRankEntity(int index, string pathImageAvt, string pathImgFeat, string name, int featValue, string featDesc)
    {
        m_Index = index;
        m_PathImageAvt = pathImageAvt;
        m_PathImageFeat = pathImgFeat;
        m_Name = name;
        m_FeatValue = featValue;
        m_FeatDesc = featDesc;
    }
}
