/*
 * Throttles a callback: UpdateCaller adds each frame's time and, once the total exceeds the
 * interval, resets it to zero and invokes the callback; the large starting count makes the first
 * call fire for intervals under 1000.
 */
using UnityEngine;
using System;
public class ActionUpdateCaller
{
    public Action m_ActionCallback;
    public ActionUpdateCaller(Action actionCallback, float interval)
    {
        m_ActionCallback = actionCallback;
        m_Interval = interval;
    }
    private float m_CountTime = 1000.0f;
    private float m_Interval = 1f;
    public void UpdateCaller(float deltaTime)
    {
        m_CountTime += deltaTime;
        if (m_CountTime > m_Interval)
        {
            m_CountTime = 0f;
            if(m_ActionCallback != null)
            {
                m_ActionCallback();
            }
        }
    }
}
