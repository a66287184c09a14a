/*
 * Drives the battleground screen's tab bar. Start builds the list of tab ids from the game
 * database minus the user's locked tabs, appends the league and training tabs, and opens the
 * starting tab. tabOnClick checks level and hero-count gates, copies the chosen index into
 * SwipeDetector's static state, refreshes the tab pool and swaps panels. Update reads
 * SwipeDetector.idTab each frame, so a swipe selects a tab through the same tabOnClick path. It
 * also tells SwipeDetector whether a popup is open.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using melrano;

public class BattlegroundScene : MonoBehaviour {

	private const int TAB_QUOC_CHIEN = 1;
	private const int TAB_BOSS = 2;
	private const int TAB_LOIDAI = 3;
	private const int TAB_LIENDAU = 5;
	private const int TAB_KHOLUYEN = 6;
	private const int TAB_DIALAO = 7;

	[SerializeField]
	private HorizontalPoolGroup m_PoolTab;
	[SerializeField]
	private Transform m_TfParent;

	/// <summary>
	/// -1 means no tab is shown yet, so the first tabOnClick never takes the early return.
	/// </summary>
	private int idTabNow = -1;

	private List<object> adapter;

	/// <summary>
	/// Read only in Start, as an index into adapter rather than a tab id; an index at or past
	/// adapter.Count falls back to the first entry.
	/// </summary>
	public static int idTabBegin;

	public static int tabDragnow = 0;
	public static int maxTab = 0;
	public static int tabIndexListNow = 0;
	public static int tabIndexListDragNow = 0;

	void tabOnClick(object data) {
		int id = (int)data;
		// Reselecting the shown tab is ignored, so its panel is not turned off and rebuilt.
		if (idTabNow == id) {
			return;
		}
		// check open chien
		if (id == TAB_QUOC_CHIEN) {
			if (UserModel.getInstance().baseInfo.level < XConstant.UNLOCK_QUOCCHIEN_LV) {
				Toast.show("Bạn cần đạt cấp độ " + XConstant.UNLOCK_QUOCCHIEN_LV, 1.5f);
				SwipeDetector.checkNext = false;
				return;
			}
		}
		// check open boss
		if (id == TAB_BOSS) {
			if (UserModel.getInstance().baseInfo.level < XConstant.UNLOCK_BOSS_LV) {
				SwipeDetector.checkNext = false;
				Toast.show("Bạn cần đạt cấp độ " + XConstant.UNLOCK_BOSS_LV, 1.5f);
				return;
			}
		}
		// check open loi dai
		if (id == TAB_LOIDAI) {
			if (UserModel.getInstance().baseInfo.level < XConstant.UNLOCK_LOIDAO_LV) {
				SwipeDetector.checkNext = false;
				Toast.show("Bạn cần đạt cấp độ " + XConstant.UNLOCK_LOIDAO_LV, 1.5f);
				return;
			}
		}
		// checkOpen lien dau
		if (id == TAB_LIENDAU) {
			if (UserModel.getInstance().baseInfo.level < XConstant.UNLOCK_LIENDAU_LV) {
				SwipeDetector.checkNext = false;
				Toast.show("Bạn cần đạt cấp độ " + XConstant.UNLOCK_LIENDAU_LV, 1.5f);
				return;
			}

			// The league tab needs both the level and at least 15 entries in dataHero.
			if(UserModel.getInstance().dataHero.Count < 15)
			{
				SwipeDetector.checkNext = false;
				Toast.show("Bạn phải đạt đủ 15 tướng để tham gia liên đấu!", 1.5f);
				return;
			}
		}
		// check open kho luyen
		if ( id == TAB_KHOLUYEN) {
			if (UserModel.getInstance().baseInfo.level < XConstant.UNLOCK_KHOLUYEN_LV) {
				SwipeDetector.checkNext = false;
				Toast.show("Bạn cần đạt cấp độ " + XConstant.UNLOCK_KHOLUYEN_LV, 1.5f);
				return;
			}
		}
		// Each rejected gate above clears checkNext before returning; only a click that passes
		// every gate sets it back to true.
		SwipeDetector.checkNext = true;
		// Maps the tab id to its position in adapter; if the id is absent, the previous index is
		// kept.
		for (int i = 0; i < adapter.Count; i++) {
			if ((int)adapter[i] == id) {
				tabIndexListDragNow = i;
			}
		}
		tabIndexListNow = tabIndexListDragNow;
		SwipeDetector.maxTab = adapter.Count;
		SwipeDetector.idTab = tabIndexListDragNow;
		idTabNow = id;
		// Rebinding the pool re-runs each cell's fill delegate, which turns on only the cell for
		// the new idTabNow.
		m_PoolTab.setAdapter (adapter, false);
		doSomething();
	}

	void doSomething() {
		// Each active child panel is turned off and calls getPanel from its callback, so getPanel
		// runs once per active child. With no children the panel loads at once; if children exist
		// but none is active, nothing is loaded.
		if (m_TfParent.childCount > 0) {
			foreach (Transform child in m_TfParent) {
				if (child.gameObject.activeSelf) {
					child.GetComponent<BasePanel> ().turnOff (() => {
						getPanel ();
					});
				}
			}
		} else {
			getPanel ();
		}
	}

	private void getPanel() {
		// Panels are named PanelBG_<tab id>, e.g. tab 5 gives PanelBG_5. An existing child is
		// reused; otherwise the prefab is instantiated and renamed so the next Find matches it.
		string nameScript = "PanelBG_" + idTabNow;
		Transform tf = m_TfParent.Find (nameScript);
		Debug.Log ("----------- Load PANELBG :" + nameScript);
		if (tf == null) {
			GameObject go = Util.createPrefabWithParent ("Prefabs/Scene/Battleground/" + nameScript, m_TfParent);
			go.name = nameScript;
			tf = go.transform;
		}
		// Only a panel carrying PanelLiendau has its position reset, before it is turned on.
		PanelLiendau p = tf.GetComponent<PanelLiendau> ();
		if(p != null)
        	{
        		Debug.Log("------- RESET POSTION LIEN DAU");
        		p.ResetPosition();
        	}
		BasePanel script = tf.GetComponent<BasePanel> ();
		// initData receives the tab id only once turnOn's callback fires.
		script.turnOn (() => {
			script.initData (idTabNow);
		});
	}

	// Use this for initialization
	void Start () {
		idTabNow = -1;
		if (!UserModel.getInstance().getAllHero) {
			GGHttpRequest.getInstance().getHeroList();
		}
		// Every cell is turned off first, then turned on only if its tabId equals the shown tab.
		m_PoolTab.howToUseCellData(delegate(GameObject go, object data) {
			int id = (int)data;
			TabBattleground script = go.GetComponent<TabBattleground>();
			script.fillData(id);
			script.onClickCallback(tabOnClick);
			script.turnOff();
			if ( script.tabId == idTabNow) {
				script.turnOn();
			}
		});

		adapter = new List<object>();
		foreach (var item in GGDataBase.DB.dataMiniGame.tabBattleground) {
			int key = item.Key;
			// Database tabs listed in lstBGTabLock are skipped. League and training are then
			// appended in every case, so they always appear, while their level checks still run in
			// tabOnClick.
			if (!UserModel.User.lstBGTabLock.Contains(key)) {
				adapter.Add(key);
			}
		}
		adapter.Add (TAB_LIENDAU);
		adapter.Add (TAB_KHOLUYEN);
		maxTab = adapter.Count;
		Debug.Log ("------ ID tab begin / total: " + idTabBegin + "/" + adapter.Count);
		if (idTabBegin < adapter.Count) {
			tabOnClick (adapter [idTabBegin]);
		} else {
			if (adapter.Count > 0) {
				tabOnClick (adapter [0]);
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
		try
		{
		// SwipeDetector.idTab is an index into adapter; when it points at a tab other than the
		// shown one, the swipe goes through tabOnClick like a click. An index outside adapter
		// throws and is caught here, leaving the tab unchanged.
		tabIndexListDragNow = SwipeDetector.idTab;
		int idTab = (int)adapter [tabIndexListDragNow];
		if (idTab != idTabNow) {
			tabOnClick (idTab);
		}
		}catch{}


		GameObject CanvasPopupPanel = GameObject.Find ("CanvasPopup");
		// GetComponentInChildren<Transform> returns CanvasPopup's own Transform, so childCount
		// counts its direct children. isCheckPopup is true only when there are none.
		Transform childTransforms = CanvasPopupPanel.GetComponentInChildren<Transform> ();
		int cPChilds = childTransforms.childCount;
		if (cPChilds == 0) {
			SwipeDetector.isCheckPopup = true;
		} else {
			SwipeDetector.isCheckPopup = false;
		}
	}
}
