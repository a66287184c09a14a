using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Kingdom war schedule: the day's hours with the current one highlighted and one button whose
/// action follows the war status (join, last result, or enter the war).
/// </summary>
public class QuocChienTimePanel : MonoBehaviour
{
	public Transform scrollviewTime;
	public Text labelHint;
	public Text labelButton;

	public void initData()
	{
		MiniQuocChien model = UserModel.getInstance().miniQuocChien;
		if (model.status == MiniQuocChien.STATUS_REGISTER) {
			labelButton.text = "Tham Gia";
			labelHint.gameObject.SetActive(false);
		} else if (model.status == MiniQuocChien.STATUS_NONE || model.status == MiniQuocChien.STATUS_REWARD) {
			labelButton.text = "Kết quả lần trước";
			labelHint.gameObject.SetActive(model.status == MiniQuocChien.STATUS_REWARD);
		} else {
			labelButton.text = "Quốc chiến";
			labelHint.gameObject.SetActive(false);
		}

		for (int i = 0; i < scrollviewTime.childCount; i++) {
			Destroy(scrollviewTime.GetChild(i).gameObject);
		}
		if (model.eventHour == null) {
			return;
		}
		Object item = Util.createPrefab("Prefabs/Scene/Battleground/LoiDai/ItemTimeLoiDai");
		for (int i = 0; i < model.eventHour.Count; i++) {
			GameObject go = Instantiate(item) as GameObject;
			go.transform.SetParent(scrollviewTime);
			go.transform.localScale = Vector2.one;
			go.GetComponent<ItemTimeLoiDai>().initData(model.eventHour[i], i == model.eventIndex);
		}
	}

	/// <summary>
	/// The kingdom status reply, handled by the tab, opens the war scene.
	/// </summary>
	public void buttonClick()
	{
		MiniQuocChien model = UserModel.getInstance().miniQuocChien;
		if (model.status == MiniQuocChien.STATUS_REGISTER) {
			GGHttpRequest.getInstance().quocChienJoin();
		} else if (model.status == MiniQuocChien.STATUS_NONE || model.status == MiniQuocChien.STATUS_REWARD) {
			GGHttpRequest.getInstance().quocChienKDStatusLast();
		} else {
			GGHttpRequest.getInstance().quocChienKDStatus();
		}
	}
}
