/*
 * Copies a MapModel's missions into the scene's fixed array of mission nodes, pairing them by
 * position in the dictionary's value order, and then starts the "MapMission" guide.
 */
using System.Linq;
using UnityEngine;

public class MapScript : MonoBehaviour {

	[SerializeField] public MapMissonScript[] m_Missions;

	#region Public API

	public void fillData(MapModel map)
	{
		// If the map has more missions than there are nodes, the extra missions are skipped; if it
		// has fewer, the extra nodes are left untouched.
		int count = Mathf.Min(map.dataMission.Count, m_Missions.Length);
		for (int i = 0; i < count; i++)
		{
			MapMissionModel missionNow = map.dataMission.Values.ElementAt(i);
			if (i < m_Missions.Length)
			{
				MapMissonScript script = m_Missions[i];

				bool isLock = false;
				bool isBoss = false;
				// A mission is locked only when its id is above the user's current mission id.
				if (missionNow.id > UserModel.User.mapNow.idMission)
				{
					isLock = true;
				}
				// The boss flag goes to the last entry of map.dataMission. When that entry lies
				// beyond the node count, no node gets it.
				if (i == map.dataMission.Count - 1)
				{
					isBoss = true;
				}
				script.fillData(map.id,missionNow.id, isLock, isBoss);
			}
		}
		GuideManager.getInstance ().initGuideScene ("MapMission");
	}

	#endregion

	#region Private API

	void Start ()
	{

	}
	
	// Update is called once per frame
	void Update () {
		
	}

	#endregion
}
