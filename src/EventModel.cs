/*
 * Carries one event's id, type, url and description, its hasRank and hasReward ints, and its
 * ranking rows as RankUser entries.
 */
using System.Collections.Generic;

public class EventModel
{
    public int id;
    public string type;
    public string url;
    public string description;
    public int hasRank;
    public int hasReward;

    public List<RankUser> listRankUser = new List<RankUser>();
}

public class RankUser
{
    public int heroId;
    public int rankNo;
    public int point;
    public string screenName;
    public string userName;
}
