using UnityEngine;

/// <summary>
/// A list view whose cells run from left to right.
/// </summary>
public class HorizontalPoolGroup : BasePoolGroup
{
    protected override float axisSize(Rect rect)
    {
        return rect.width;
    }

    protected override float getPosition()
    {
        return m_ScrollRect.horizontalNormalizedPosition;
    }

    protected override void setPosition(float position)
    {
        if (m_ScrollRect != null)
        {
            m_ScrollRect.horizontalNormalizedPosition = position;
        }
    }
}
