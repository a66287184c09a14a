/// <summary>
/// Calls a callback every interval seconds, counted from per-frame deltas; the first call comes
/// one interval after the start.
/// </summary>
public class ActionRepeatTimer
{
    private System.Action m_ActionCallback;
    private float m_Interval;
    private float m_CountTime;

    public ActionRepeatTimer(float interval, System.Action actionCallback)
    {
        m_Interval = interval;
        m_ActionCallback = actionCallback;
    }

    public void UpdateTimer(float deltaTime)
    {
        m_CountTime += deltaTime;
        // Leftover time is kept, so a long frame gives one call per whole interval it covered.
        while (m_CountTime >= m_Interval)
        {
            m_CountTime -= m_Interval;
            if (m_ActionCallback != null)
            {
                m_ActionCallback();
            }
        }
    }
}
