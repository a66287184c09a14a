/*
 * Leaderboard data: a named list of TopPlayerModel entries plus a countdown and its type. Entries
 * are filled either from a User through updateData or from a PbTopUserInfo through updateDataNew.
 */
using System.Collections.Generic;
using melrano;

public class ListTopPlayerModel
{
    public TimeStruct timeCountdown;
    public int typeCountdown;    
    public string topName;
    public List<TopPlayerModel> listUser = new List<TopPlayerModel>();

    public ListTopPlayerModel()
    {
        
    }
}

public class TopPlayerModel
{
    public int rank;
    public string screen_name;
    public string username;
    public int heroId;
    public int avatarId;
    public long cup;
    public long sao;
    public long silver;
    public long level;
    public long gold;
    public int playerId;
    public string detail;
    public string iconMedal;
    public string medalInfo;
    public string iconInfo;
    public TopPlayerModel()
    {

    }

    /// <summary>
    /// cup takes the user's trophy and sao takes hornor. rank, detail and the medal fields are left
    /// untouched.
    /// </summary>
    public void updateData(User mUser){
		playerId = mUser.id;
		screen_name = mUser.screenname;
		heroId = mUser.firstHeroId;
        cup = mUser.trophy;
        sao = mUser.hornor;
        silver = mUser.silver;
		username = mUser.username;
		level = mUser.level;
		gold = mUser.gold;
		avatarId = mUser.avatar;
	}
    
    /// <summary>
    /// Leaves cup, sao, silver, level, gold and rank at their earlier values, which are zero on a
    /// fresh entry. iconInfo defaults to an empty string.
    /// </summary>
    public void updateDataNew(PbTopUserInfo mUser, string iconInfo = "")
    {
        playerId = mUser.id;
        screen_name = mUser.screenname;
        heroId = mUser.heroId;        
        detail = mUser.detail;
        iconMedal = mUser.iconMedal;
        medalInfo = mUser.iconMedalInfo;
        username = mUser.username;
        this.iconInfo = iconInfo;
        avatarId = mUser.avatar;
    }
}
