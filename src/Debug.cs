/// <summary>
/// The game's own log in the global namespace (the code names it as global::Debug); it writes
/// through the engine's log.
/// </summary>
public static class Debug
{
    public static void Log(object message)
    {
        UnityEngine.Debug.Log(message);
    }

    public static void LogError(object message)
    {
        UnityEngine.Debug.LogError(message);
    }
}
