/*
 * A tab cell bound to an MEventModel. fillData sets the tab's name and image, and shows the focus
 * and notify markers according to the model's isFocus and hasNotify flags. onClick hands the base
 * class's EventID to the callback stored by onClickCallback. Nothing is called when no callback is
 * set.
 */
using UnityEngine;
using UnityEngine.UI;

public class TagEvent : BaseEvent {
	[SerializeField]
	private Image m_ImgEvent;
	[SerializeField]
	private GameObject m_GoFocus;
	[SerializeField]
	private GameObject m_GoNotify;
	[SerializeField]
	private Text m_NameTag;

	private BaseEventDelegate m_ClickCB;

	public override void fillData(object data){
		base.fillData (data);

		MEventModel eventModel = (MEventModel)data;

		m_NameTag.text = string.Empty + eventModel.eventInfo.name; 

		m_ImgEvent.sprite = Util.createSpriteEvent (eventModel.imgId);

		if (eventModel.isFocus) {
			turnOn ();
		} else {
			turnOff ();
		}
		if (eventModel.hasNotify) {
			Util.showGo (m_GoNotify);
		} else {
			Util.hideGo (m_GoNotify);
		}
	}

	private void turnOn(){
		Util.showGo (m_GoFocus);
	}

	private void turnOff(){
		Util.hideGo (m_GoFocus);
	}

	public void onClick(){
		if (m_ClickCB != null) {
			m_ClickCB(EventID);
		}
	}

	public void onClickCallback(BaseEventDelegate func){
		m_ClickCB = func;
	}
}
