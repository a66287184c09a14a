/*
 * Start shows the popup and asks for the spin status, whose reply sets the number of turns left. A
 * spin click is ignored while mSpinning is set or when no turns remain; otherwise it sets the lock
 * and requests a spin. The spin reply carries the slot index first and the reward data after it:
 * the turn count drops by one, the wheel is rotated to the slot, the lock is released and the
 * rewards are shown.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using melrano;

/// <summary>
/// Lucky wheel: the status gives the spins left; a spin answers the slot won, then the reward.
/// </summary>
public class PopupLuckySpin : GameStateListener
{
	[SerializeField]
	private Text m_TextTurn;
	[SerializeField]
	private Transform m_TfWheel;
	[SerializeField]
	private int m_NumSlot = 8;

	private int mTurn;
	private bool mSpinning;

	void Start()
	{
		gameObject.GetComponent<TweenPopup>().onShow();
		GGHttpRequest.getInstance().LuckySpinStatus();
	}

	public void onSpinClick()
	{
		if (mSpinning) {
			return;
		}
		if (mTurn <= 0) {
			Toast.show("Bạn đã hết lượt quay", 1.5f);
			return;
		}
		mSpinning = true;
		GGHttpRequest.getInstance().SpinWheel();
	}

	public void onClose()
	{
		gameObject.GetComponent<TweenPopup>().onHide((object data) => { Destroy(gameObject); });
	}

	public override void ProcessKEvent(int eventId, byte[] data)
	{
		base.ProcessKEvent(eventId, data);
		if (eventId == XConstant.LUCKY_SPIN_STATUS) {
			CommonVector cv = GGHttpRequest.parse<CommonVector>(data);
			mTurn = (int)cv.aLong[0];
			m_TextTurn.text = mTurn + string.Empty;
		} else if (eventId == XConstant.SPIN_WHEEL) {
			CommonVector cv = GGHttpRequest.parse<CommonVector>(data);
			// The wheel angle is slot × 360 / m_NumSlot; with 8 slots, slot 3 turns the wheel to
			// 135 degrees.
			int slot = (int)cv.aLong[0];
			// GetRange(1, Count - 1) drops the slot index and passes the rest to the reward
			// parser; [3, a, b, c] gives slot 3 and rewards from [a, b, c].
			List<RewardModel> rewards = RewardModel.parseListReward(cv.aLong.GetRange(1, cv.aLong.Count - 1), false);
			mTurn--;
			m_TextTurn.text = mTurn + string.Empty;
			// The wheel stops with the slot won at the top.
			m_TfWheel.localEulerAngles = new Vector3(0, 0, slot * 360f / m_NumSlot);
			mSpinning = false;
			PopupGif.ShowYourself(rewards);
		}
	}

	public static void ShowYourself()
	{
		Util.createPrefabWithParent("Prefabs/HomeScene/PopupLuckySpin", Util.CanvasPopupPanel);
	}
}
