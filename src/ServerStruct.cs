/// <summary>
/// One game server of the login answer's "servers" list.
/// </summary>
public struct ServerStruct
{
    public int id;
    public string name;
    public string ip;
    public bool isNew;
    public bool isPlaying;
    public bool isRecommend;
    public bool isSelected;
    public bool hasEvent;
}
