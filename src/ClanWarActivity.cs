/// <summary>
/// One fight of the clan war log: attacker and defender with their clans, the battle id to replay
/// it, its time, the flags won, whether the player attacked (0) or defended (1) and won (1) or
/// lost (0).
/// </summary>
public class ClanWarActivity
{
    public string mPlayerAtk;
    public string mClanAtk;
    public string mPlayerDef;
    public string mClanDef;
    public long m_BattleId;
    public long mTime;
    public int mFlagWin;
    public int atkOrDef;
    public int winOrLose;
}
