using UnityEngine;

/// <summary>
/// World map: shows the map the player is on with its missions. The static fields carry the
/// stone-upgrade mode, in which a mission is opened from the equipment screen to farm a stone and
/// the battle returns there (isShowMapStone).
/// </summary>
public class WorldMapScene : GameStateListener
{
	public static bool isShowMapStone;
	public static bool toUpgradeStone;
	public static int idMapToUpgrade;
	public static int idMissionUpgrade;

	[SerializeField]
	private Transform m_TfMapParent;

	void Start()
	{
		// Coming to the world map itself ends the stone-upgrade mode.
		isShowMapStone = false;
		toUpgradeStone = false;
		showMap(UserModel.User.mapNow.idMap);
		GuideManager.getInstance().initGuideScene("WorldMapScene");
	}

	public void showMap(int idMap)
	{
		foreach (Transform child in m_TfMapParent) {
			Destroy(child.gameObject);
		}
		MapModel map = GGDataBase.getInstanse().getMap(idMap);
		GameObject go = Util.createPrefabWithParent("Prefabs/Scene/WorldMap/" + map.prefab, m_TfMapParent);
		go.GetComponent<MapScript>().fillData(map);
	}
}
