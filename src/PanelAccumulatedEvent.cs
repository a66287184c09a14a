/*
 * Shows an accumulated-reward event as a vertical pooled list, either inside another panel or,
 * with isPopup, over its own popup background. LoadEventData sets up the info box and registers
 * the cell binder on its first call. UpdateEventData only swaps the stored event and resets the
 * list, relying on that binder, so it must follow a LoadEventData. CloseClick destroys the whole
 * panel object.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class PanelAccumulatedEvent : MonoBehaviour
{
	public BoxGameEventInfo m_BoxEventInfo;
	public VerticalPoolGroup m_PoolGroup;
	public GameObject m_BgrPopup;

	private GameAccumulatedEvent m_GameEvent;
	private bool m_InitPool;
	
	private void Start ()
	{		
	}

	public void LoadEventData (GameAccumulatedEvent gameEvent, bool isPopup = false)
	{
		if (isPopup && this.m_BgrPopup) {
			Util.showGo (m_BgrPopup);		
		}
		// Sub events get a shorter list of height 495; the forced canvas update applies that size
		// before the list is filled.
		if (gameEvent.isSub) {
			this.m_PoolGroup.GetComponent<LayoutElement> ().preferredHeight = 495;
			Canvas.ForceUpdateCanvases ();
		}
		this.m_GameEvent = gameEvent;
		this.m_BoxEventInfo.SetInfo (gameEvent.m_EventTitle, gameEvent.m_TimeLeft, gameEvent.m_FeatDesc, gameEvent.m_PathImageFeat, gameEvent.m_Desc, gameEvent.isSub);
		this.m_BoxEventInfo.SetBackground (gameEvent.m_PathImageBgr);
		
		List<object> dataList = new List<object> ();
		foreach (var item in gameEvent.m_LstRewardData) {
			dataList.Add (item);
		}
		
		// Bound once; the closure reads m_GameEvent when a cell is filled, so the latest
		// event's id and feat value are shown.
		if (this.m_InitPool == false) {
			this.m_PoolGroup.howToUseCellData (delegate(GameObject go, object data) {
				CellRewardAccumulatedEvent cell = go.GetComponent<CellRewardAccumulatedEvent> ();
				AccumulatedReward reward = (AccumulatedReward)data;
				cell.ShowData (this.m_GameEvent.m_EventId, this.m_GameEvent.m_CurrentFeatValue, reward);
			});			
			this.m_InitPool = true;
		}
		
		this.m_PoolGroup.setAdapter (dataList, true);
	}
	
	/// <summary>
	/// Because the binder reads m_GameEvent when a cell is filled, cells rebuilt here show the new
	/// event's feat value.
	/// </summary>
	public void UpdateEventData (GameAccumulatedEvent gameEvent)
	{
		this.m_GameEvent = gameEvent;
		List<object> dataList = new List<object> ();
		foreach (var item in gameEvent.m_LstRewardData) {
			dataList.Add (item);
		}
		
		this.m_PoolGroup.setAdapter (dataList, true);
	}
	public void CloseClick ()
	{
		Destroy (this.gameObject);
	}


	private void Update ()
	{
	}
}
