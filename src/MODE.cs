/// <summary>
/// What LoginScene opens after login: the normal game, or straight into the clan war event.
/// </summary>
public enum MODE
{
    NORMAL,
    CLAN_WAR,
}
