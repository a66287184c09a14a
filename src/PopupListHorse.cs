/*
 * showYourSelf keeps only the user's horses whose id is not in lstIgnore, stores the callback and
 * fills a pooled list whose cells show a head sprite and a text line. Tapping a cell passes its
 * HorseModel to the callback and then destroys the popup.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Horse picker: the player's horses not in the ignore list; a tap reports the horse to the
/// caller and closes the popup.
/// </summary>
public class PopupListHorse : MonoBehaviour
{
	[SerializeField]
	private VerticalPoolGroup m_VPool;

	private OnPublicDataCallback onCellClickCB;

	private void fillData(List<HorseModel> lstHorse)
	{
		m_VPool.howToUseCellData(delegate (GameObject go, object data) {
			HorseModel horse = (HorseModel)data;
			go.GetComponentInChildren<Image>().sprite = Util.getSpriteHorseHead(horse.resKey);
			go.GetComponentInChildren<Text>().text = horse.name + " +" + horse.star + " - Cấp " + horse.level;
			Button button = go.GetComponent<Button>();
			// Pooled cells are reused, so earlier listeners are removed first; otherwise one tap
			// would report every horse the cell has shown.
			button.onClick.RemoveAllListeners();
			button.onClick.AddListener(() => {
				if (onCellClickCB != null) {
					onCellClickCB(horse);
				}
				onClose();
			});
		});
		m_VPool.setAdapter(lstHorse.ConvertAll<object>(h => h), true);
		gameObject.GetComponent<TweenPopup>().onShow();
	}

	public void onClose()
	{
		// Destroyed at once, without a hide tween.
		Destroy(gameObject);
	}

	public static void showYourSelf(List<int> lstIgnore, OnPublicDataCallback callback)
	{
		GameObject go = Util.createPrefabWithParent("Prefabs/PanelHorse/PopupListHorse", Util.CanvasPopupPanel);
		PopupListHorse popup = go.GetComponent<PopupListHorse>();
		popup.onCellClickCB = callback;
		popup.fillData(UserModel.getInstance().dataHorse.Values.Where(h => !lstIgnore.Contains(h.id)).ToList());
	}
}
