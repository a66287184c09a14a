/*
 * Battleground event with a resource id, two list URLs and the camps parsed by
 * ParseBattlegroundEvent.
 */
using UnityEngine;
using System.Collections.Generic;

public class GameBattlegroundEvent : GameEventData
{
    public string m_resourceId = null;
    public string m_UrlTopItem = null;
    public string m_UrlAccumulatedReward = null;

    public List<CampInfo> m_LstCampData = new List<CampInfo>();

    public GameBattlegroundEvent()
	{
	}
}
