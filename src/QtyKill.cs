using UnityEngine;

/// <summary>
/// Kill-streak mark shown over a card that has killed more than one hero (Prefabs/Unity/QtyKill);
/// it removes itself after timeShow seconds.
/// </summary>
public class QtyKill : MonoBehaviour {

	public GUIText labelQty;
	public float timeShow = 1.5f;

	public void initQty (int qty) {
		labelQty.text = "x" + qty;
		Destroy (gameObject, timeShow);
	}
}
