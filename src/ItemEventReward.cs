/*
 * Renders one reward tier from an MEventModel.MEventReward. It shows a horizontal pool of reward
 * items and the requirement title, plus a claim state chosen from the event type and status. Rows
 * are reused, so fillData rebinds the pool and resets the claim state on every call.
 */
using UnityEngine;
using UnityEngine.UI;

public class ItemEventReward : BaseEvent {
	[SerializeField]
	private Text m_TxtTitle;
	[SerializeField]
	private Text m_TxtNoClaim;
	[SerializeField]
	private HorizontalPoolGroup m_PoolReward;
	[SerializeField]
	private GameObject m_GoClaim;
	[SerializeField]
	private GameObject m_GoNoClaim;
	/// <summary>
	/// Set by checkToInitPool, so the pool's cell binder is registered only once per instance,
	/// however often the row is refilled.
	/// </summary>
	private bool m_IsInitPool;

	public override void fillData (object data)
	{
		base.fillData (data);
		MEventModel.MEventReward eventReward = (MEventModel.MEventReward)data;

		// The binder must be registered before setAdapter below, so that the new reward cells can
		// be bound.
		checkToInitPool ();

		System.Collections.Generic.List<object> lst = new System.Collections.Generic.List<object> ();
		for (int i = 0; i < eventReward.lstReward.Count; i++) {
			lst.Add (eventReward.lstReward[i]);
		}
		m_PoolReward.setAdapter (lst,true);

		m_TxtTitle.text = eventReward.titleRequire;

		// Both claim objects are hidden first so a reused row never keeps the previous tier's
		// state. For TYPE_EVENT_1, completed shows m_GoClaim, while non-done and done each show
		// m_GoNoClaim with its own label. TYPE_EVENT_2 always shows m_GoClaim, and other types
		// show neither.
		Util.hideGo (m_GoClaim);
		Util.hideGo (m_GoNoClaim);
		if (eventReward.typeEvent == MEventModel.TYPE_EVENT_1) {
			if (eventReward.status == MEventModel.STATUS_COMPLETED) {
				Util.showGo (m_GoClaim);
			} else if (eventReward.status == MEventModel.STATUS_NON_DONE) {
				Util.showGo (m_GoNoClaim);
				m_TxtNoClaim.text = "Nhận";
			} else if (eventReward.status == MEventModel.STATUS_DONE) {
				Util.showGo (m_GoNoClaim);
				m_TxtNoClaim.text = "Đã nhận";
			}
		} else if (eventReward.typeEvent == MEventModel.TYPE_EVENT_2) {
			Util.showGo (m_GoClaim);
		}
	}

	private void checkToInitPool(){
		if (!m_IsInitPool) {
			m_IsInitPool = true;
			// Each reward cell gets an ItemRewardController initialised from its RewardModel, with
			// false as the second argument.
			m_PoolReward.howToUseCellData (delegate(GameObject go, object data) {
				RewardModel rewardModel = (RewardModel)data;
				ItemRewardController itemRewardController = go.GetComponent<ItemRewardController>();
				itemRewardController.InitData(rewardModel,false);
			});
		}
	}
}
