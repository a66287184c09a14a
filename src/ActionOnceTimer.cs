/// <summary>
/// Calls a callback once after a delay counted from per-frame deltas. Reset arms it again, also
/// from inside the callback.
/// </summary>
public class ActionOnceTimer
{
    private System.Action m_ActionCallback;
    private float m_TimeLeft;
    private bool m_IsDone;

    public ActionOnceTimer(float time, System.Action actionCallback)
    {
        m_ActionCallback = actionCallback;
        Reset(time);
    }

    public void Reset(float time)
    {
        m_TimeLeft = time;
        m_IsDone = false;
    }

    public void UpdateTimer(float deltaTime)
    {
        if (m_IsDone)
        {
            return;
        }
        m_TimeLeft -= deltaTime;
        if (m_TimeLeft <= 0f)
        {
            // Marked done before the call, so a Reset made by the callback stays in force.
            m_IsDone = true;
            if (m_ActionCallback != null)
            {
                m_ActionCallback();
            }
        }
    }
}
