namespace Utils
{
    /// <summary>
    /// Team list kind sent with the arena team requests; the server echoes it in the gold field of
    /// the first UserData of the answer.
    /// </summary>
    public enum TYPE_ListTeam
    {
        ATTACK = 1,
        DEFENSE = 2,
    }
}
