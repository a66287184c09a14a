/*
 * Base component for event UI elements: fillData stores the event id from an MEventModel, owners
 * register callbacks, and onEventReceive or onInfoReward fire them. The protected helpers split a
 * text into a heading and a body.
 */
using UnityEngine;

public class BaseEvent : MonoBehaviour {
	public delegate void BaseEventDelegate(int eventId);
	public delegate void InfoRewardDelegate ();

	protected BaseEventDelegate m_EventReceiveCB;
	protected InfoRewardDelegate m_InfoRewardCB;

	private int m_EventID;

	public int EventID {
		get {
			return m_EventID;
		}
	}

	public virtual void onEventReceiveCallback(BaseEventDelegate func){
		this.m_EventReceiveCB = func;
	}

	public virtual void onInfoRewardCallback(InfoRewardDelegate func){
		this.m_InfoRewardCB = func;
	}

	public virtual void fillData(object data){
		m_EventID = ((MEventModel)data).eventId;
	}

	/// <summary>
	/// Returns the first line only when the text has at least two lines, otherwise an empty string;
	/// for example "10:00\nBody" gives "10:00" and "Body" gives "".
	/// </summary>
	protected string labelTime(string val){
		string retVal = string.Empty;
		string[] arrVal = val.Split ('\n');
		if (arrVal.Length >= 2) { // trường hợp có tiêu đề
			return arrVal [0];
		}
		return retVal;
	}

	/// <summary>
	/// Drops the first line when there are at least two and rejoins the rest with "\n"; "T\nA\nB"
	/// gives "A\nB", "T\nA" gives "A", and a single-line text comes back whole.
	/// </summary>
	protected string labelDescr(string val){
		System.Text.StringBuilder sb = new System.Text.StringBuilder ();
		string[] arrVal = val.Split ('\n');
		if (arrVal.Length >= 2) { //trường hợp có tiêu đề không tính
			for (int i = 1; i < arrVal.Length; i++) {
				sb.Append (arrVal [i]);
				if (arrVal.Length > 2 && i < arrVal.Length - 1) {
					sb.Append ("\n");
				}
			}
			return sb.ToString ();
		} else if(arrVal.Length == 1) {
			return arrVal [0];
		}

		return sb.ToString ();
	}

	public virtual void onEventReceive(){
		if (m_EventReceiveCB != null) {
			m_EventReceiveCB (this.EventID);
		}
	}

	public void onInfoReward(){
		if(m_InfoRewardCB != null){
			m_InfoRewardCB ();
		}
	}

	// Use this for initialization
	protected virtual void Start () {
	
	}
	
	// Update is called once per frame
	protected virtual void Update () {
	
	}
}
