/*
 * Shows an exchange-item event in a grid pool. LoadEventData stores the detail URL and displays
 * the event. ReloadEvent later requests that URL again, parses the reply and shows it again,
 * keeping the current event id, the info box's time left and the sub flag. Each cell also receives
 * this panel. ButtonHelpClick reads m_GameEvent, so it needs an event to have been loaded.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections.Generic;

public class PanelExchangeItemEvent : MonoBehaviour
{
	public GridPoolGroup m_PoolGroup;
	public ScrollRect m_ScrollRect;
	public BoxGameEventInfo m_BoxEventInfo;

	private string m_UrlEventDetail = string.Empty;
	private GameExchangeItemEvent m_GameEvent;
	private bool m_InitPool;
	
	private void Start ()
	{		
	}

	public void ButtonHelpClick ()
	{
		PopupHelp.showYourself (this.m_GameEvent.m_EventTitle, this.m_GameEvent.m_Desc);
	}

	public void LoadEventData (string urlEventDetail, GameExchangeItemEvent gameEvent)
	{		
		this.m_UrlEventDetail = urlEventDetail;	
		this.LoadEvent (gameEvent);
	}

	private void LoadEvent (GameExchangeItemEvent gameEvent)
	{
		// Sub events shrink the scroll area to 555 by 495; the forced canvas update applies the
		// size before the grid is filled.
		if (gameEvent.isSub) {
			this.m_ScrollRect.GetComponent<RectTransform> ().sizeDelta = new Vector2 (555, 495);
			Canvas.ForceUpdateCanvases ();
		}
		this.m_BoxEventInfo.SetInfo (gameEvent.m_EventTitle, gameEvent.m_TimeLeft, gameEvent.m_FeatDesc, gameEvent.m_PathImageFeat, gameEvent.m_Desc, gameEvent.isSub);
		this.m_BoxEventInfo.SetBackground (gameEvent.m_PathImageBgr);
		this.m_GameEvent = gameEvent;
		List<object> dataList = new List<object> ();
		foreach (var item in gameEvent.m_LstExchangeReward) {
			dataList.Add (item);		
		}
		
		if (this.m_InitPool == false) {
			this.m_PoolGroup.howToUseCellData (delegate(GameObject go, object data) {
				CellExchangeItemEvent cell = go.GetComponent<CellExchangeItemEvent> ();
				ItemExchangeReward reward = (ItemExchangeReward)data;
				cell.ShowData (this.m_GameEvent.m_EventId, reward, this);
			});			
			this.m_InitPool = true;
		}		
		// The grid is always rebuilt without animation, for first loads and reloads alike.
		this.m_PoolGroup.setAdapter (dataList, false);
	}

	public void ReloadEvent ()
	{
		Action<string> inovkeC = delegate(string json) {
			GameEventData data = HttpEventLoader.ParseEventData (4, json);			
			// A reply that does not parse to an exchange event is ignored and the panel stays as
			// it was.
			if (data is GameExchangeItemEvent) {
				GameExchangeItemEvent gameEvent = (GameExchangeItemEvent)data;
				gameEvent.m_EventId = this.m_GameEvent.m_EventId;
				// Taking the time left from the info box keeps the shown countdown instead of the
				// value in the reply.
				gameEvent.m_TimeLeft = this.m_BoxEventInfo.m_TimeLeft;
				// data and gameEvent are the same object, so this keeps the sub layout for the
				// reloaded event.
				if(this.m_GameEvent.isSub){
					data.isSub = true;
				}
				this.LoadEvent(gameEvent);
				return;
			}			
		};
		
		// Requests the URL stored by LoadEventData, which is empty until that has run.
		var loader = new HttpEventLoader (this, inovkeC);
		loader.SendRequest (this.m_UrlEventDetail);
	}
	
	private void Update ()
	{
	}
}
