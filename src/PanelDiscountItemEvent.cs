/*
 * Shows a discount-item event: LoadEventData fills the info box and background, copies the rewards
 * into a List<object> and hands them to a vertical pool of CellDiscountItemEvent cells,
 * registering the cell binder on the first load only.
 */
using UnityEngine;
using System.Collections.Generic;

public class PanelDiscountItemEvent : MonoBehaviour
{
	public BoxGameEventInfo m_BoxEventInfo;
	public VerticalPoolGroup m_PoolGroup;

	private GameDiscountItemEvent m_GameEvent;
	private bool m_InitPool;
	
	private void Start ()
	{		
	}

	public void LoadEventData (GameDiscountItemEvent gameEvent, bool isFresh = false)
	{
		this.m_GameEvent = gameEvent;
		this.m_BoxEventInfo.SetInfo (gameEvent.m_EventTitle, gameEvent.m_TimeLeft, gameEvent.m_FeatDesc, gameEvent.m_PathImageFeat, gameEvent.m_Desc, false);
		this.m_BoxEventInfo.SetBackground (gameEvent.m_PathImageBgr);
		
		List<object> dataList = new List<object> ();
		foreach (var item in gameEvent.m_LstRewardData) {
			dataList.Add (item);
		}
		
		// Bound once; it reads the current event from the field, so later loads use the latest
		// event's id.
		if (this.m_InitPool == false) {
			this.m_PoolGroup.howToUseCellData (delegate(GameObject go, object data) {
				CellDiscountItemEvent cell = go.GetComponent<CellDiscountItemEvent> ();
				DiscountItemReward reward = (DiscountItemReward)data;
				cell.ShowData (this.m_GameEvent.m_EventId, reward);
			});			
			this.m_InitPool = true;
		}
		
		// Reloads pass isFresh so the list is rebuilt without its entry animation.
		bool isAnim = true;
		if (isFresh) {
			isAnim = false;	
		}
		
		this.m_PoolGroup.setAdapter (dataList, isAnim);
	}

	private void Update ()
	{
	}
}
