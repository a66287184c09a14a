using UnityEngine;
using UnityEngine.UI;


/// <summary>
/// Holds a list of item objects and a type number.
/// </summary>
public class PanelItem : MonoBehaviour{
	public GameObject[] listItem;
	public int type;

	// Use this for initialization
	void Start () {	
	}

	// Update is called once per frame
	void Update () {
	}

}
