/*
 * fillData stores the horse and sets how each pooled food cell is drawn. refresh then shows the
 * level and exp and lists only foods with a count above zero. A cell tap sends HorseEat for one
 * unit of that food. The HORSE_EAT_FOOD event calls refresh again, which rebuilds the list from
 * the user's food data, so a food that is used up drops out.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Feeding a horse: the player's horse foods; a tap feeds one of that food (sent as food id and
/// count). The horse panel applies the reply; this popup then redraws the counts.
/// </summary>
public class PopupExpHorse : GameStateListener
{
	[SerializeField]
	private Text m_TextLevel;
	[SerializeField]
	private VerticalPoolGroup m_VPool;

	private HorseModel mHorse;

	private void fillData(HorseModel horse)
	{
		mHorse = horse;
		m_VPool.howToUseCellData(delegate (GameObject go, object data) {
			HorseFoodModel food = (HorseFoodModel)data;
			go.GetComponentInChildren<Image>().sprite = Util.getSpriteHorseFood(food.resKey);
			go.GetComponentInChildren<Text>().text = food.name + " x" + food.number + " (+" + food.exp + " kinh nghiệm)";
			Button button = go.GetComponent<Button>();
			// Pooled cells are reused, so the earlier listener must go; otherwise one tap would
			// also feed the food the cell showed before.
			button.onClick.RemoveAllListeners();
			button.onClick.AddListener(() => { onFoodClick(food); });
		});
		refresh();
		gameObject.GetComponent<TweenPopup>().onShow();
	}

	void refresh()
	{
		m_TextLevel.text = "Cấp độ: " + mHorse.level + " - " + mHorse.exp;
		List<object> adapter = UserModel.getInstance().dataHorseFood.Values.Where(f => f.number > 0).ToList().ConvertAll<object>(f => f);
		m_VPool.setAdapter(adapter, false);
	}

	void onFoodClick(HorseFoodModel food)
	{
		GGHttpRequest.getInstance().HorseEat(mHorse.id, new List<int> { food.id, 1 });
	}

	public void onClose()
	{
		Destroy(gameObject);
	}

	public override void ProcessKEvent(int eventId, byte[] data)
	{
		base.ProcessKEvent(eventId, data);
		if (eventId == XConstant.HORSE_EAT_FOOD) {
			refresh();
		}
	}

	public static void showYourSelf(HorseModel horse)
	{
		GameObject go = Util.createPrefabWithParent("Prefabs/PanelHorse/PopupExpHorse", Util.CanvasPopupPanel);
		go.GetComponent<PopupExpHorse>().fillData(horse);
	}
}
