using UnityEngine;

/// <summary>
/// A two-state mark (a star, a check box, a flag): shows its "on" or its "off" object.
/// </summary>
public class ToggleScript : MonoBehaviour
{
    [SerializeField]
    private GameObject m_GoOn;
    [SerializeField]
    private GameObject m_GoOff;

    public bool m_IsOn { get; private set; }

    public void SetOn()
    {
        m_IsOn = true;
        Util.hideGo(m_GoOff);
        Util.showGo(m_GoOn);
    }

    public void SetOff()
    {
        m_IsOn = false;
        Util.hideGo(m_GoOn);
        Util.showGo(m_GoOff);
    }
}
