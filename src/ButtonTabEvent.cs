/*
 * A tab button bound to one GameEventInfo. SetEventInfo copies the event's id, name and icon,
 * SetOn shows the cover only while the tab is off, and OnClick passes the stored event id to the
 * registered callback.
 */
using UnityEngine;
using UnityEngine.UI;

public class ButtonTabEvent : MonoBehaviour
{
	public GameObject m_GoImgCover;
	public Image m_ImageIcon;
	public Text m_TextName;
	[HideInInspector]
	public int m_EventId = -1;
	public GameEventInfo m_EventInfo;
	public System.Action <int> m_TabClickCallback;

	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}

	public void SetOn (bool isOn)
	{
		m_GoImgCover.SetActive(!isOn);
	}

	public void OnClick(){
		if (m_TabClickCallback != null) {
			m_TabClickCallback(m_EventId);
		}
	}

	public void SetEventInfo(GameEventInfo eventInfo){
		m_EventInfo = eventInfo;
		m_EventId = eventInfo.m_EventId;
		m_TextName.text = eventInfo.m_EventName;
		m_ImageIcon.sprite = PopupGameEvents.LoadEventSprite (eventInfo.m_PathImageIcon);
	}
}
