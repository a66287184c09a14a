using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One quest row: title, progress, rewards and the receive button; daily quests (not the 7-day
/// ones) can also be skipped with gold.
/// </summary>
public class ItemQuestController : MonoBehaviour
{
	[SerializeField]
	private Text m_TextTitle;
	[SerializeField]
	private Text m_TextProgress;
	[SerializeField]
	private Image m_ImgProgress;
	[SerializeField]
	private Transform m_TfReward;
	[SerializeField]
	private GameObject m_BtnReceive;
	[SerializeField]
	private GameObject m_BtnChange;
	[SerializeField]
	private GameObject m_GoReceived;

	private QuestModel mQuest;
	public OnPublicDataCallback receiveClick;
	public OnPublicDataCallback changeClick;

	public void InitItem(QuestModel quest, bool is7Days)
	{
		mQuest = quest;
		m_TextTitle.text = quest.title;
		m_TextProgress.text = quest.pointCurr + "/" + quest.pointMax;
		m_ImgProgress.fillAmount = (float)quest.pointCurr / (float)quest.pointMax;

		foreach (Transform child in m_TfReward) {
			Destroy(child.gameObject);
		}
		foreach (RewardModel reward in RewardModel.parseListReward(quest.listReward, true)) {
			GameObject go = Util.createPrefabWithParent("Prefabs/ShopIAP/ItemRewardMission", m_TfReward);
			go.GetComponent<ItemRewardMission>().InitData(reward, string.Empty);
		}

		bool received = quest.received == 1;
		bool done = quest.pointCurr >= quest.pointMax;
		m_GoReceived.SetActive(received);
		m_BtnReceive.SetActive(!received && done);
		m_BtnChange.SetActive(!is7Days && !received && !done);
	}

	/// <summary>
	/// Size after InitItem; the quest list measures its cells with it.
	/// </summary>
	public Vector2 contentSize {
		get {
			Canvas.ForceUpdateCanvases();
			Rect rect = gameObject.GetComponent<RectTransform>().rect;
			return new Vector2(rect.width, rect.height);
		}
	}

	public void onReceiveClick()
	{
		if (receiveClick != null) {
			receiveClick(mQuest);
		}
	}

	public void onChangeClick()
	{
		if (changeClick != null) {
			changeClick(mQuest.idItem);
		}
	}
}
