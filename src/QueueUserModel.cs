/// <summary>
/// One player waiting in a queue, as QueueUserItem shows it.
/// </summary>
public class QueueUserModel
{
    public int heroId;
    public int level;
    public string screenname;
    public string clanName;
}
