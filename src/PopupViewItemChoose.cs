using UnityEngine;

/// <summary>
/// Shows one reward of a box the player may choose and asks to confirm the choice.
/// </summary>
public class PopupViewItemChoose : MonoBehaviour
{
	[SerializeField]
	private ItemRewardController m_ItemReward;

	private OnPublicDataCallback onConfirmCB;
	private RewardModel mReward;

	void Start()
	{
		gameObject.GetComponent<TweenPopup>().onShow();
	}

	public void onConfirmClick()
	{
		if (onConfirmCB != null) {
			onConfirmCB(mReward);
		}
		onClose();
	}

	public void onClose()
	{
		Destroy(gameObject);
	}

	public static void ShowYourSelf(RewardModel reward, OnPublicDataCallback onConfirm)
	{
		GameObject go = Util.createPrefabWithParent("Prefabs/ItemUseScene/PopupViewItemChoose", Util.CanvasPopupPanel);
		PopupViewItemChoose popup = go.GetComponent<PopupViewItemChoose>();
		popup.mReward = reward;
		popup.onConfirmCB = onConfirm;
		popup.m_ItemReward.InitData(reward, true);
	}
}
