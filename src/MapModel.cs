/*
 * Map entry whose missions are kept in dataMission, keyed by int.
 */
using System.Collections.Generic;

public class MapModel : AModel
{
	public int id;
	public string prefab;
	public string name;
	public Dictionary<int, MapMissionModel> dataMission = new Dictionary<int, MapMissionModel>();

	public MapModel ()
	{
	}
}
