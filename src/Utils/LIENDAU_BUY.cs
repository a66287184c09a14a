namespace Utils
{
    /// <summary>
    /// What BUY_LIENDAU buys: more arena turns, or a reset of the wait between fights.
    /// </summary>
    public enum LIENDAU_BUY
    {
        BUY_TURN = 1,
        BUY_TIMETURN = 2,
    }
}
