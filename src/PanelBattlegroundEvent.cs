/*
 * Hosts a battleground event: LoadEventData fills the info box and wires its leaderboard and
 * reward buttons. On a first load it instantiates a map prefab, named from the resource id, under
 * panelBattlegroundCell. It then passes the camp list to that map's PanelBattlegroundCell, while a
 * refresh (isFresh) reuses the existing map. The two button callbacks fetch data over HTTP and
 * open a PanelTopRacingEvent or PanelAccumulatedEvent instance as a child of this panel.
 */
using UnityEngine;
using System;
using SimpleJSON;

public class PanelBattlegroundEvent : MonoBehaviour
{
	public BoxGameEventInfo m_BoxEventInfo;
	public Transform panelBattlegroundCell;
	public GameObject m_PrefabPanelTop;
	public GameObject m_PrefabPanelReward;

	private GameBattlegroundEvent m_GameEvent;

	private GameObject tempMap;
	private string nameTemp = "Temp_Battleground_";
	
	private void Start ()
	{        
        
	}
	
	public void LoadEventData (GameBattlegroundEvent gameEvent, bool isFresh = false)
	{
		this.m_GameEvent = gameEvent;
		this.m_BoxEventInfo.SetInfo (gameEvent.m_EventTitle, gameEvent.m_TimeLeft, gameEvent.m_FeatDesc, gameEvent.m_PathImageFeat, gameEvent.m_Desc, false);		
		this.m_BoxEventInfo.SetBackground (gameEvent.m_PathImageBgr);
		
		this.m_BoxEventInfo.SetBxhClickCallback (delegate() {
			this.BXHCallback();
		});
		
		this.m_BoxEventInfo.SetRewardClickCallback (delegate() {
			this.AccumulatedRewardsCallback();
		});

		if (!isFresh) {

			Debug.Log("resourceId==="+gameEvent.m_resourceId);
			nameTemp = nameTemp + gameEvent.m_resourceId;
			Debug.Log("nameTemp==="+nameTemp);
			UnityEngine.Object obj = Util.createEventMapPrefab (nameTemp);
			// If the prefab cannot be created, the method returns without a map; later refresh
			// loads then find tempMap unset and skip FillData.
			if (obj == null) {
				return;
			}
		
			this.tempMap = Instantiate (obj) as GameObject;
			this.tempMap.transform.SetParent (this.panelBattlegroundCell);
			this.tempMap.transform.localScale = Vector3.one;
			this.tempMap.GetComponent<RectTransform> ().anchoredPosition = Vector2.zero;
		}	
		// isFresh is passed on as isRefresh, so the map positions the soldier by the refresh
		// rules.
		if (tempMap) {
			this.tempMap.GetComponent<PanelBattlegroundCell> ().FillData (gameEvent.m_LstCampData, gameEvent.m_EventId, isFresh);				
		}

	}	
	
	private void BXHCallback ()
	{
		Action<string> invokeCb = delegate(string s) {
			GameTopRacingEvent topRacingEvent = (GameTopRacingEvent)HttpEventLoader.ParseEventData (1, s);			
			// The new panel is parented to this one, centred and activated before its data is
			// loaded.
			var go = Instantiate(m_PrefabPanelTop,this.transform) as GameObject;
			go.GetComponent<RectTransform>().anchoredPosition = Vector2.zero;
			go.SetActive(true);		
			// The parsed event is given this event's id before the new panel loads it.
			topRacingEvent.m_EventId = this.m_GameEvent.m_EventId;
			go.GetComponent<PanelTopRacingEvent>().LoadEventData(topRacingEvent,true);
		};
		var lstEventLoader = new HttpEventLoader (this, invokeCb);		
		lstEventLoader.SendRequest (HttpEventLoader.GetUrlBXHBattlegroundEvent (this.m_GameEvent.m_UrlTopItem));
	}

	private void AccumulatedRewardsCallback ()
	{
		Action<string> invokeCb = delegate(string s) {
			GameAccumulatedEvent accEvent = (GameAccumulatedEvent)HttpEventLoader.ParseEventData (2, s);			
			var go = Instantiate(m_PrefabPanelReward,this.transform) as GameObject;
			go.GetComponent<RectTransform>().anchoredPosition = Vector2.zero;
			go.SetActive(true);		
			// The id is set before LoadEventData because the accumulated panel's cells read
			// m_EventId from the stored event.
			accEvent.m_EventId = this.m_GameEvent.m_EventId;
			// Passing true as isPopup shows the reward panel's popup background.
			go.GetComponent<PanelAccumulatedEvent>().LoadEventData(accEvent,true);
		};
		var lstEventLoader = new HttpEventLoader (this, invokeCb);
		lstEventLoader.SendRequest (HttpEventLoader.GetUrlAccumulatedRewardsBattlegroundEvent (this.m_GameEvent.m_UrlAccumulatedReward));
	}
	
	private void Update ()
	{
	}
}
