/*
 * AModel data holder for one wanted entry, with a completion flag.
 */
using UnityEngine;

public class WantedItemModel : AModel
{
    public bool isDone;
    public int userId;
    public int heroId;
    public int mll;
    public int cup;
    public string screenName;
    public string clanName;
}
