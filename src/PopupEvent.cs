/*
 * Runs the event popup. Start requests the event list, and ProcessKEvent parses each server reply
 * into MEventModel entries in dictEvent. getData then switches the focused tab, either showing
 * cached detail through fillData or requesting fresh detail. Three pools share dictEvent and
 * m_CurrentEventId: the tab strip, the main list (whose prefab, size and binding depend on the
 * current event's type) and a reward-info list on a separate panel. isShowReward decides whether
 * the next detail reply goes to the reward panel or the main list. m_ToFirst is the value the next
 * main-list refresh passes to setAdapter.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using melrano;

public class PopupEvent : GameStateListener {
	[SerializeField]
	private VerticalPoolGroup m_PoolMainContent;
	[SerializeField]
	private HorizontalPoolGroup m_PoolTab;
	[SerializeField]
	private ItemEventInfo m_PreItemEventInfo;
	[SerializeField]
	private VerticalPoolGroup m_PoolInfoReward;
	public GameObject mainPanel;
	public GameObject rewardPanel;

	/// <summary>
	/// Event models keyed by event id. Tab order and the tab index passed to scrollTo both follow
	/// this dictionary's enumeration order.
	/// </summary>
	private Dictionary<int,MEventModel> dictEvent = new Dictionary<int, MEventModel>();

	private bool isShowReward;
	/// <summary>
	/// The focused event id, set through setEventIdFocus right after instantiation. Every main-pool
	/// callback reads the event type from dictEvent under this key, so the id must be a key there
	/// whenever that pool binds or measures a row.
	/// </summary>
	private int m_CurrentEventId;
	private bool m_ToFirst;

	public void setEventIdFocus(int eventId){
		m_CurrentEventId = eventId;
	}

	private void initPool(){
		// A tab click goes through getData without force, so clicking the tab that is already
		// focused does nothing. The 0.5 is the scroll duration.
		m_PoolTab.howToUseCellData (delegate(GameObject go, object data) {
			TagEvent tagEvent = go.GetComponent<TagEvent>();
			tagEvent.fillData(data);
			tagEvent.onClickCallback(delegate(int eventId) {
				getData(eventId, false, 0.5f);
			});
		});

		m_PoolMainContent.howToUseCellData (delegate(GameObject go, object data) {
			if(dictEvent[m_CurrentEventId].typeEvent == MEventModel.TYPE_EVENT_1 || dictEvent[m_CurrentEventId].typeEvent == MEventModel.TYPE_EVENT_2){
				BaseEvent baseEvent = go.GetComponent<BaseEvent>();
				baseEvent.fillData(data);
				// A claim sends -1 for TYPE_EVENT_1. For TYPE_EVENT_2 it sends the row's pool
				// index minus one, because index 0 holds the info row: the first reward row, at
				// index 1, sends 0.
				baseEvent.onEventReceiveCallback(delegate(int eventId) {
					if(dictEvent[m_CurrentEventId].typeEvent == MEventModel.TYPE_EVENT_1){
						GGHttpRequest.getInstance().ReceiveEventNew(eventId,-1);
					}else if(dictEvent[m_CurrentEventId].typeEvent == MEventModel.TYPE_EVENT_2){
						GGHttpRequest.getInstance().ReceiveEventNew(eventId,m_PoolMainContent.getIndex(data)-1);
					}
				});
			}else if(dictEvent[m_CurrentEventId].typeEvent == MEventModel.TYPE_EVENT_3){
				if(data is MEventModel.MEventInfo){
					BaseEvent baseEvent = go.GetComponent<BaseEvent>();
					baseEvent.fillData(data);
					// Sets isShowReward before the detail request, so that ProcessKEvent routes
					// the reply to ShowInfoReward instead of refilling the main list.
					baseEvent.onInfoRewardCallback(delegate() {
						isShowReward = true;
						GGHttpRequest.getInstance().GetEventStatusDetailNew(m_CurrentEventId,1);
					});
				}else{
					ItemRankTop itemRankTop = go.GetComponent<ItemRankTop>();
					TopPlayerModel topPlayerModel = (TopPlayerModel)data;
					itemRankTop.InitItem(topPlayerModel,0);
				}
			}else if(dictEvent[m_CurrentEventId].typeEvent == MEventModel.TYPE_EVENT_4){
				if(data is MEventModel.MEventInfo){
					BaseEvent baseEvent = go.GetComponent<BaseEvent>();
					baseEvent.fillData(data);
					baseEvent.onInfoRewardCallback(delegate() {
						isShowReward = true;
						GGHttpRequest.getInstance().GetEventStatusDetailNew(m_CurrentEventId,1);
					});
				}else{
					ItemRankClan itemRankClan = go.GetComponent<ItemRankClan>();
					int index = m_PoolMainContent.getIndex(data);
					ClanModel clanModel = (ClanModel)data;
					itemRankClan.Init(index,clanModel);
				}
			}
		});
		// Prefab slot 0 is the info row. Slot 1 holds reward rows for types 1 and 2, slot 2
		// top-user rows for type 3, and slot 3 clan rows for type 4. Any other case returns null.
		m_PoolMainContent.howToUseCellPrefab (delegate(int index) {
			object data = m_PoolMainContent.getCellData(index);
			if(data is MEventModel.MEventInfo){
				return m_PoolMainContent.getCellPrefab(0);
			}else{
				if(dictEvent[m_CurrentEventId].typeEvent == MEventModel.TYPE_EVENT_1 || dictEvent[m_CurrentEventId].typeEvent == MEventModel.TYPE_EVENT_2){
					if(data is MEventModel.MEventReward){
						return m_PoolMainContent.getCellPrefab(1);
					}
				}else{
					if(dictEvent[m_CurrentEventId].typeEvent == MEventModel.TYPE_EVENT_3){
						return m_PoolMainContent.getCellPrefab(2);
					}else if(dictEvent[m_CurrentEventId].typeEvent == MEventModel.TYPE_EVENT_4){
						return m_PoolMainContent.getCellPrefab(3);
					}
				}
			}
			return null;
		});

		// Info rows are measured by filling the template m_PreItemEventInfo and reading its forced
		// layout size, since description length varies. All other rows have a fixed size per event
		// type.
		m_PoolMainContent.howToUseCellSize (delegate(int index) {
			object data = m_PoolMainContent.getCellData(index);
			if(data is MEventModel.MEventInfo){
				m_PreItemEventInfo.fillData(data);
				return m_PreItemEventInfo.contentSize;
			}else{
				if(dictEvent[m_CurrentEventId].typeEvent == MEventModel.TYPE_EVENT_1 || dictEvent[m_CurrentEventId].typeEvent == MEventModel.TYPE_EVENT_2){
					if(data is MEventModel.MEventReward){
						return new Vector2(590,180);
					}
				}else{
					if(dictEvent[m_CurrentEventId].typeEvent == MEventModel.TYPE_EVENT_3){
						return new Vector2(575,120);
					}else if(dictEvent[m_CurrentEventId].typeEvent == MEventModel.TYPE_EVENT_4){
						return new Vector2(575,101);
					}
				}
			}
			return Vector2.zero;
		});

		m_PoolInfoReward.howToUseCellData (delegate(GameObject go, object data) {
			BaseEvent baseEvent = go.GetComponent<BaseEvent>();
			baseEvent.fillData(data);
			if(data is MEventModel.MEventInfo){
				// In the reward panel the info row's button is relabelled, and its click returns
				// to the main panel and clears isShowReward instead of requesting rewards.
				go.GetComponent<ItemEventInfo>().rewardInfoBtn.GetComponentInChildren<UnityEngine.UI.Text>().text = "BXH";
				baseEvent.onInfoRewardCallback(delegate() {
					Util.showGo(mainPanel);
					Util.hideGo(rewardPanel);
					isShowReward = false;
				});
			}
		});

		// Info rows use slot 0 and every other row uses slot 1. The sizing below follows the same
		// split.
		m_PoolInfoReward.howToUseCellPrefab (delegate(int index) {
			object data = m_PoolInfoReward.getCellData(index);
			if(data is MEventModel.MEventInfo){
				return m_PoolInfoReward.getCellPrefab(0);
			}
			return m_PoolInfoReward.getCellPrefab(1);
		});

		m_PoolInfoReward.howToUseCellSize (delegate(int index) {
			object data = m_PoolInfoReward.getCellData(index);
			if(data is MEventModel.MEventInfo){
				m_PreItemEventInfo.fillData(data);
				return m_PreItemEventInfo.contentSize;
			}
			return new Vector2(590,180);
		});
	}

	/// <summary>
	/// The 0.02 default is the scroll duration used after the list reply, and tab clicks pass 0.5.
	/// force bypasses the same-id guard, so a refreshed list re-renders the current tab.
	/// </summary>
	private void getData(int eventId, bool force = false, float duration = 0.02f) {

		if (!force && eventId == m_CurrentEventId) {
			return;
		}
		m_CurrentEventId = eventId;

		Util.showGo(mainPanel);
		Util.hideGo(rewardPanel);

		isShowReward = false;
		List<object> lst = new List<object> ();
		int tabIndex = -1;
		// Walks every event by position so the focused tab's index can be passed to scrollTo. Keys
		// and Values enumerate in the same order, so ElementAt(i) on each gives a matching pair.
		for (int i = 0; i < dictEvent.Count; i++) {
			int eventIdd = dictEvent.Keys.ElementAt(i);
			MEventModel eventModel = dictEvent.Values.ElementAt(i);
			if(eventIdd == eventId){
				eventModel.isFocus = true;
				eventModel.hasNotify = false;
				// If the cache has expired, a detail request is sent and its reply refills the
				// main list through ProcessKEvent. Otherwise the cached lists are shown at once.
				if(eventModel.expiredTimeCache()){
					List<object> lstTemp = new List<object> ();
					m_PoolTab.setAdapter(lstTemp,true);
					GGHttpRequest.getInstance().GetEventStatusDetailNew(eventId,-1);
				}else{
					fillData(eventId);
				}
				tabIndex = i;
			}else{
				eventModel.isFocus = false;
			}
			lst.Add(eventModel);
		}
		// All tabs are rebound on every call so their focus and notify markers match the flags
		// just updated.
		m_PoolTab.setAdapter (lst ,false);
		if(tabIndex != -1){
			m_PoolTab.scrollTo(tabIndex,duration,true);
		}
	}

	/// <summary>
	/// The main list is always the info row followed by rows for the event's type. For example, a
	/// type 1 event with three rewards gives four rows. An id missing from dictEvent changes
	/// nothing.
	/// </summary>
	private void fillData(int eventId){
		if (dictEvent.ContainsKey (eventId)) {
			MEventModel eventModel = dictEvent[eventId];
			List<object> lst = new List<object> ();
			lst.Add(eventModel.eventInfo);
			if(eventModel.typeEvent == MEventModel.TYPE_EVENT_1 || eventModel.typeEvent == MEventModel.TYPE_EVENT_2){
				for( int i = 0; i < eventModel.lstEventReward.Count; i++){
					// Copies the event type onto each reward so that ItemEventReward can choose
					// its claim state.
					eventModel.lstEventReward[i].typeEvent = eventModel.typeEvent;
					lst.Add(eventModel.lstEventReward[i]);
				}
			}else if(eventModel.typeEvent == MEventModel.TYPE_EVENT_3){
				for( int i = 0; i < eventModel.lstEventTopUser.Count; i++){
					lst.Add(eventModel.lstEventTopUser[i]);
				}
			}else if(eventModel.typeEvent == MEventModel.TYPE_EVENT_4){
				for( int i = 0; i < eventModel.lstEventTopClan.Count; i++){
					lst.Add(eventModel.lstEventTopClan[i]);
				}
			}
			// m_ToFirst is used once and then restored to true, so only the refresh that follows a
			// claim passes false.
			m_PoolMainContent.setAdapter(lst,m_ToFirst);
			m_ToFirst = true;
		}
	}

	/// <summary>
	/// Switches to the reward panel and lists the event's info row followed by the given tiers in
	/// order. idEvent must be a key in dictEvent.
	/// </summary>
	private void ShowInfoReward(int idEvent, System.Collections.Generic.List<MEventModel.MEventReward> lstReward){
		MEventModel eventModel = dictEvent[idEvent];
		List<object> lst = new List<object> ();

		Util.hideGo(mainPanel);
		Util.showGo(rewardPanel);

		lst.Add (eventModel.eventInfo);
		lst.AddRange(lstReward.OfType<object>());
		m_PoolInfoReward.setAdapter(lst,true);
	}

	public override void ProcessKEvent (int eventId, byte[] data)
	{
		base.ProcessKEvent (eventId, data);
		if (eventId == XConstant.EVENT_STATUS_NEW) {
			var cv = GGHttpRequest.parse<melrano.CommonVector>(data);
			int j = 0;
			// The list reply packs each event as six longs (id, type, title icon id, current
			// value, status, image id) and four strings (name, title, time, description), so i
			// steps by 6 and j by 4. For example, the second event reads aLong[6..11] and
			// aString[4..7].
			for( int i = 0 ; i < cv.aLong.Count ; i+=6){				
				MEventModel eventModel = new MEventModel();
				eventModel.eventInfo = new MEventModel.MEventInfo();
				eventModel.lstEventReward = new List<MEventModel.MEventReward>();

				eventModel.eventId = (int)cv.aLong[i]; 
				eventModel.typeEvent = (int)cv.aLong[i+1]; 
				eventModel.eventInfo.idItemTitle = (int)cv.aLong[i+2]; 
				eventModel.eventInfo.typeEvent = eventModel.typeEvent;
				eventModel.currValue = cv.aLong[i+3]; 
				eventModel.status = (int)cv.aLong[i+4]; 
				eventModel.imgId = (int)cv.aLong[i+5]; 

				eventModel.eventInfo.name = cv.aString[j++];
				eventModel.eventInfo.title = cv.aString[j++];
				eventModel.eventInfo.time = cv.aString[j++];
				eventModel.eventInfo.desc = cv.aString[j++];

				// A repeated id is replaced by a fresh model, which drops that event's cached
				// detail lists.
				if(dictEvent.ContainsKey(eventModel.eventId)){
					dictEvent[eventModel.eventId] = eventModel;
				}else{
					dictEvent.Add(eventModel.eventId,eventModel);
				}
			}
			// Focus stays on the requested event if it exists and otherwise moves to the first
			// key. With no events a toast is shown and nothing is selected.
			if(dictEvent.Count > 0){
				if(dictEvent.ContainsKey(m_CurrentEventId)){
					getData(m_CurrentEventId, true,0.02f);
				}else{
					getData(dictEvent.Keys.First(), true,0.02f);
				}
			}else{
				Toast.show("Hiện tại không có sự kiện nào!",3);
			}
		} else if(eventId == XConstant.EVENT_STATUS_DETAIL_NEW){
			if(!isShowReward){
				// A detail reply for the main list resets the current event's timeCache to 60 and
				// clears its cached rewards before parsing.
				dictEvent[m_CurrentEventId].timeCache = 60;
				dictEvent[m_CurrentEventId].lstEventReward.Clear();
				int typeEvent = dictEvent[m_CurrentEventId].typeEvent;
				if(typeEvent == MEventModel.TYPE_EVENT_1 || typeEvent == MEventModel.TYPE_EVENT_2){
					var cv = GGHttpRequest.parse<CommonVector>(data);
					int eventId1 = (int)cv.aLong[0];
					cv.aLong.RemoveAt(0);
					if(!dictEvent.ContainsKey(eventId1)){
						Toast.show("Lỗi dữ liệu! Vui lòng thử lại sau!",1.5f);
						return;
					}
					List<MEventModel.MEventReward> lstReward1 = new List<MEventModel.MEventReward>();
					List<MEventModel.MEventReward> lstReward2 = new List<MEventModel.MEventReward>();
					List<MEventModel.MEventReward> lstReward3 = new List<MEventModel.MEventReward>();
					// After the leading id, aLong holds reward tiers ended by -2 markers. Each
					// tier is a status followed by reward longs, and tier j takes its title from
					// aString[j]. For example, [7, 1, a, b, -2, 0, c, -2] gives event 7 with a
					// tier of status 1 holding a and b, and a tier of status 0 holding c. Values
					// after the last marker are ignored.
					List<int> tags = new List<int> ();
					for (int i = 0; i < cv.aLong.Count; i++) {
						if(cv.aLong[i] == -2){
							tags.Add(i);
						}
					}
					int k = 0;
					for (int j = 0; j < tags.Count; j++) {
						MEventModel.MEventReward eventReward = new MEventModel.MEventReward();
						int typeData = 0;
						List<long> lstData = new List<long>();

						eventReward.eventId = eventId1;
						while(k < tags[j]){
							if(typeData < 1){
								eventReward.status = (int)cv.aLong[k++];
								eventReward.titleRequire = cv.aString[j];
								typeData ++;
							}else{
								lstData.Add(cv.aLong[k++]);
							}
						}
						k ++;//bỏ qua tag -2
						eventReward.lstReward = RewardModel.parseListReward(lstData,true);

						// Type 1 tiers are ordered completed first, then non-done, then done, and
						// tiers with any other status are dropped. Type 2 keeps the server order.
						if(typeEvent == MEventModel.TYPE_EVENT_1){
							if(eventReward.status == MEventModel.STATUS_COMPLETED){
								lstReward2.Add(eventReward);
							}else if(eventReward.status == MEventModel.STATUS_NON_DONE){
								lstReward1.Add(eventReward);
							}else if(eventReward.status == MEventModel.STATUS_DONE){
								lstReward3.Add(eventReward);
							}
						}else if(typeEvent == MEventModel.TYPE_EVENT_2){
							lstReward2.Add(eventReward);
						}
					}
					dictEvent[eventId1].lstEventReward.AddRange(lstReward2);
					dictEvent[eventId1].lstEventReward.AddRange(lstReward1);
					dictEvent[eventId1].lstEventReward.AddRange(lstReward3);
				}else if(typeEvent == MEventModel.TYPE_EVENT_3){
					var cv = GGHttpRequest.parse<PbTopUsers>(data);
					dictEvent[m_CurrentEventId].lstEventTopUser = new List<TopPlayerModel>();
					for (int i = 0; i < cv.aUser.Count; i++) {
						TopPlayerModel topUser = new TopPlayerModel();
						topUser.updateDataNew(cv.aUser[i],string.Empty);
						// Rank is the 1-based position of the user in the reply.
						topUser.rank = i + 1;
						dictEvent[m_CurrentEventId].lstEventTopUser.Add(topUser);
					}
				}else if(typeEvent == MEventModel.TYPE_EVENT_4){
					var cv = GGHttpRequest.parse<ClanList>(data);

					dictEvent[m_CurrentEventId].lstEventTopClan = new List<ClanModel>();
					foreach( var item in cv.clan){
						dictEvent[m_CurrentEventId].lstEventTopClan.Add(new ClanModel(item));
					}
				}

				fillData (m_CurrentEventId);
			}else{
				// A reward-panel reply uses the same -2 tier layout but keeps every tier in server
				// order, with no status sorting.
				CommonVector cv = GGHttpRequest.parse<CommonVector> (data);

				int eventId1 = (int)cv.aLong[0];
				cv.aLong.RemoveAt (0);
				List<MEventModel.MEventReward> lstReward2 = new List<MEventModel.MEventReward> ();
				List<int> tags = new List<int> ();
				for (int i = 0; i < cv.aLong.Count; i++) {
					if (cv.aLong [i] == -2) {
						tags.Add (i);
					}
				}
				int k = 0;
				for (int j = 0; j < tags.Count; j++) {
					MEventModel.MEventReward eventReward = new MEventModel.MEventReward ();
					int typeData = 0;
					List<long> lstData = new List<long> ();

					eventReward.eventId = eventId1;
					while (k < tags [j]) {
						if (typeData < 1) {
							eventReward.status = (int)cv.aLong [k++];
							eventReward.titleRequire = cv.aString [j];
							typeData++;
						} else {
							lstData.Add (cv.aLong [k++]);
						}
					}
					k++;//bỏ qua tag -2
					eventReward.lstReward = RewardModel.parseListReward (lstData,true);

					lstReward2.Add (eventReward);
				}
				ShowInfoReward(m_CurrentEventId,lstReward2);
			}

		} else if (eventId == XConstant.RECIEVE_EVENT) {
			var cv = GGHttpRequest.parse<CommonVector>(data);
			int eventId1 = (int)cv.aLong[0];
			cv.aLong.RemoveAt(0);

			// Claim replies clear m_ToFirst, show the loading indicator, request fresh detail for
			// the event and show the received rewards.
			m_ToFirst = false;
			Game.Instance.netControl.showLoadingNow();
			GGHttpRequest.Http.GetEventStatusDetail(eventId1);
			PopupGif.ShowYourself(RewardModel.parseListReward(cv.aLong),null);
		} else if (eventId == XConstant.RECIEVE_EVENT_NEW) {
			var cv = GGHttpRequest.parse<CommonVector>(data);
			int eventId1 = (int)cv.aLong[0];
			cv.aLong.RemoveAt(0);

			m_ToFirst = false;
			Game.Instance.netControl.showLoadingNow();
			GGHttpRequest.Http.GetEventStatusDetailNew(eventId1,-1);
			PopupGif.ShowYourself(RewardModel.parseListReward(cv.aLong),null);
		}
	}
	public void onClose(){
		this.GetComponent<TweenPopup>().onHide();
	}
	/// <summary>
	/// Creates the popup under the popup canvas and stores the focus id. The default of -1 falls
	/// back to the first event once the list arrives, unless -1 is itself a key.
	/// </summary>
	public static void showYourSelf(int eventIdFocus = -1){
		GameObject parent = Instantiate(Util.createPrefab("Prefabs/EventScene/PopupEvent")) as GameObject;
		parent.transform.SetParent (Util.CanvasPopupPanel);
		parent.GetComponent<PopupEvent>().setEventIdFocus(eventIdFocus);
	}

	/// <summary>
	/// Resets state and registers the pool binders before any reply can fill them. It then
	/// registers, through onCannotReceiveDataCallback, a handler that destroys the popup, and
	/// requests the event list.
	/// </summary>
	void Start(){
		UserModel.getInstance ().newMission = 0;
		dictEvent.Clear ();
		m_ToFirst = true;
		initPool ();
		Game.Instance.netControl.showLoadingNow();
		Game.Instance.netControl.onCannotReceiveDataCallback(delegate() {
			Destroy(gameObject);
		});
		GGHttpRequest.getInstance ().GetEventStatusNew ();
	}

	void Update () {
	
	}
}
