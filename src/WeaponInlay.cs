using UnityEngine;

/// <summary>
/// Sits on the animated furnace object so an animation event can reach the popup.
/// </summary>
public class WeaponInlay : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    /// <summary>
    /// Does nothing when no PopupWeaponInlay exists in the scene.
    /// </summary>
    public void startAnimDefau()
    {
        var p = FindObjectOfType<PopupWeaponInlay>();
        if (p != null)
            p.startAnimDefault();

    }
}
