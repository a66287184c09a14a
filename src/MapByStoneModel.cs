/// <summary>
/// Holds a map id, mission id and status, with no behavior.
/// </summary>
public class MapByStoneModel
{
    public int mapId;
    public int missionId;
    public int status;

    public MapByStoneModel() { }
}
