using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One line of the gate battle log list.
/// </summary>
public class ChiensuItem : MonoBehaviour {

	public Text content;

	public void onUpdateData(string iData) {
		content.text = iData;
	}

	// Use this for initialization
	void Start () {
	}

	// Update is called once per frame
	void Update () {
	
	}

}
