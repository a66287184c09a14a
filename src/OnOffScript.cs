using UnityEngine;
using UnityEngine.UI;

public class OnOffScript : MonoBehaviour
{
    [SerializeField]private GameObject m_GoOn;
    [SerializeField]private GameObject m_GoOff;

    /// <summary>
    /// Hides one state before showing the other, so after either call only the requested state's
    /// object is shown.
    /// </summary>
    public void turnOff()
    {
        Util.hideGo(m_GoOn);
        Util.showGo(m_GoOff);
    }

    public void turnOn()
    {
        Util.hideGo(m_GoOff);
        Util.showGo(m_GoOn);
    }

    // Use this for initialization
    void Start()
    {
	
    }
	
    // Update is called once per frame
    void Update()
    {
	
    }
}
