namespace battle.dependence
{
    /// <summary>
    /// Root of the battle modes: holds the result that whoIsWinner sets, 0 while the battle goes
    /// on, 1 when team 1 wins and 2 when team 2 wins.
    /// </summary>
    public abstract class SuperMode
    {
        protected internal int teamWin = 0;
    }
}
