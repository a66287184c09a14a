/*
 * Holds shared clan war editor state (clan name and id, members and teams) behind a lazily built
 * singleton; reset discards it so the next Instance access starts fresh.
 */
using UnityEngine;
using System.Collections.Generic;

public class ClanWarEditorModel
{
    public static ClanWarEditorModel instance;
    public string clanName;
    public int clanID;

    public List<HeroMemberModel> lstMember = new List<HeroMemberModel>();
    public List<ClanTeam> lstTeam = new List<ClanTeam>();

    /// <summary>
    /// Every new model starts with exactly five empty teams.
    /// </summary>
    public ClanWarEditorModel()
    {
        lstTeam.Add(new ClanTeam());
        lstTeam.Add(new ClanTeam());
        lstTeam.Add(new ClanTeam());
        lstTeam.Add(new ClanTeam());
        lstTeam.Add(new ClanTeam());
    }

    public static ClanWarEditorModel Instance
    {
        get
        {
            if (instance == null)
                instance = new ClanWarEditorModel();
            return instance;
        }
    }

    public static void reset()
    {
        instance = null;
    }

    /// <summary>
    /// Scans members in order; at the first whose chosen hero equals heroId, it shows a toast
    /// naming that member and returns true, otherwise false.
    /// </summary>
    public bool checkHeroBattle(int heroId)
    {
        for (int i = 0; i < lstMember.Count; i++)
        {
            if (lstMember[i].choseHero == heroId)
            {
                Toast.show(lstMember[i].mData.baseInfo.screenname + " đã sử dung tướng này rồi", 1.5f);
                return true;
            }
        }
        return false;
    }
}
