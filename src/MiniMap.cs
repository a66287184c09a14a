using UnityEngine;
using UnityEngine.UI;

public class MiniMap : MonoBehaviour {

    /// <summary>
    /// Holds the same 29.5 ratio PinchZoom uses as percentMiniMap.
    /// </summary>
    float percent = 29.5f; 
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
