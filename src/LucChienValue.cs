using UnityEngine;
using UnityEngine.UI;
public class LucChienValue : MonoBehaviour {

    public GameObject m_GoEffect;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// Destroys m_GoEffect, the root of the spawned notice.
    /// </summary>
    public void EffectDone()
    {

        Destroy(m_GoEffect);
    }
}
