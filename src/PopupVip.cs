using UnityEngine;

/// <summary>
/// The VIP levels of the game data (GGDataBase.getVip, from level 1 up to the first missing one),
/// one ItemVip row each: the level and the gold to top up for it.
/// </summary>
public class PopupVip : MonoBehaviour
{
	public Transform content;

	void Start()
	{
		gameObject.GetComponent<TweenPopup>().onShow(null);
		for (int level = 1; GGDataBase.getInstanse().getVip(level) != null; level++) {
			GameObject go = Util.createPrefabWithParent("Prefabs/HomeScene/ItemVip", content);
			go.GetComponent<ItemVip>().initData("VIP " + level, "Tích nạp " + GGDataBase.getInstanse().getVip(level).koin + " Vàng");
		}
	}

	public void close()
	{
		gameObject.GetComponent<TweenPopup>().onHide(null);
	}
}
