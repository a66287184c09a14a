/*
 * Fills an event info row from an MEventModel.MEventInfo: the title icon, title, time and
 * description, plus a reward-info button shown only for TYPE_EVENT_3 and TYPE_EVENT_4. After
 * filling, contentSize reports the row's laid-out size, which the event popup uses to size
 * variable-height rows.
 */
using UnityEngine;
using UnityEngine.UI;

public class ItemEventInfo : BaseEvent {
	[SerializeField]
	private Text m_TxtTitle;
	[SerializeField]
	private Text m_TxtTime;
	[SerializeField]
	private Text m_Descr;
	[SerializeField]
	private  Image iconTitle;
	public GameObject rewardInfoBtn;
	public override void fillData (object data)
	{
		base.fillData (data);

		// The cast throws for any other data type, so callers must pass only MEventInfo here.
		MEventModel.MEventInfo eventInfo = (MEventModel.MEventInfo)data;
		iconTitle.sprite = Util.createSpriteItemUse (eventInfo.idItemTitle);
		m_TxtTitle.text = eventInfo.title;

		string time = "Thời gian: " + eventInfo.time;
		string desc = eventInfo.desc;
		if (string.IsNullOrEmpty (time)) {
			Util.hideGo (m_TxtTime.transform.parent.parent.gameObject);
		} else {
			Util.showGo (m_TxtTime.transform.parent.parent.gameObject);
			m_TxtTime.text = time;
		}

		// An empty or null description hides the text object instead of leaving a blank area,
		// which changes the height that contentSize reports.
		if (string.IsNullOrEmpty (desc)) {
			Util.hideGo (m_Descr.transform.gameObject);
		} else {
			Util.showGo (m_Descr.transform.gameObject);
			m_Descr.text = desc;
		}
		if (eventInfo.typeEvent == MEventModel.TYPE_EVENT_4 || eventInfo.typeEvent == MEventModel.TYPE_EVENT_3) {
				Util.showGo (rewardInfoBtn);
		} else {
			Util.hideGo (rewardInfoBtn);
		}
	}

	public Vector2 contentSize{
		get{
			// Forces a canvas layout pass first, so the rect reflects the text fillData just set
			// rather than the previous layout.
			Canvas.ForceUpdateCanvases();
			Rect rect=gameObject.GetComponent<RectTransform>().rect;
			return new Vector2(rect.width,rect.height);
		}
	}

}
