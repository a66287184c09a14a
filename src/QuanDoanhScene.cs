/*
 * Runs a tabbed scene. Start builds the tab list from the keys of the tabQuanDoanh table, sets how
 * pooled tab cells are bound, and selects the first tab. tabOnClick records the new tab, syncs the
 * SwipeDetector statics and redraws the tab strip; doSomething then turns off the active panels
 * and shows the "PanelQD_<id>" panel, loading it on first use. Update polls SwipeDetector.idTab so
 * that swipes also switch tabs, and it sets SwipeDetector.isCheckPopup from whether CanvasPopup
 * has children.
 */
using UnityEngine;
using System.Collections.Generic;

public class QuanDoanhScene : MonoBehaviour
{
	private const int TAB_HUYETTE = 1;

	[SerializeField]
	private HorizontalPoolGroup m_PoolTab;

	[SerializeField]
	private Transform m_TfParent;

	/// <summary>
	/// Start sets this to -1, so the first tabOnClick is never skipped as a repeat.
	/// </summary>
	public int idTabNow;
	private List<object> adapter;

	public int tabId;

	/// <summary>
	/// These statics are shared with other code, so there is one value for all instances.
	/// </summary>
	public static int tabDragnow;
	public static int maxTab;
	public static int tabIndexListNow;
	public static int tabIndexListDragNow;

	#region Event

	private void tabOnClick(object data)
	{
		tabId = (int)data;
		// Clicking the tab that is already shown does nothing.
		if (idTabNow == tabId)
		{
			return;
		}
		// Maps the tab id back to its position in adapter. If no entry matches, the previous
		// position is kept.
		for(int i =0;i<adapter.Count;i++){
			if((int)adapter[i]==tabId){
				tabIndexListDragNow = i;
			}
		}
		SwipeDetector.maxTab = adapter.Count;
		SwipeDetector.idTab = tabIndexListDragNow;
		tabIndexListNow = tabIndexListDragNow;
		idTabNow = tabId;
		// Rebinding the adapter redraws every cell, and the cell binding then highlights the new
		// idTabNow.
		m_PoolTab.setAdapter(adapter, false);
		doSomething();

	}

	#endregion

	private void doSomething()
	{

		// Each active child is turned off with getPanel as its completion callback, so the new
		// panel opens only after the old one has closed.
		if (m_TfParent.childCount > 0)
		{
			foreach (Transform child in m_TfParent) {
				if (child.gameObject.activeSelf) {
					child.GetComponent<BasePanel> ().turnOff (delegate {
						getPanel ();
					});
				}
			}
		
		}
		else
		{

			getPanel();
		}
	}

	private void getPanel()
	{
		// The panel is looked up by name, e.g. tab 3 becomes "PanelQD_3", under m_TfParent first
		// and loaded from Prefabs only when missing.
		string panelName = "PanelQD_" + idTabNow;
		Transform tf = m_TfParent.Find(panelName);

		if (tf == null)
		{
			GameObject go = Util.createPrefabWithParent("Prefabs/Scene/QuanDoanh/" + panelName, m_TfParent);
			go.name = panelName;
			tf = go.transform;
		}
		var script = tf.GetComponent<BasePanel>();
		// initData runs inside the turnOn callback, so the panel gets the tab id only after it is
		// on.
		script.turnOn(delegate () { script.initData(idTabNow); });
		// Only panels that have a PanelLiendau component get their position reset.
		var panel = tf.GetComponent<PanelLiendau>();
		if (panel != null)
		{
			panel.ResetPosition();
		}
	}

	private void Start()
	{
		idTabNow = -1;
		// This binder runs for each pooled cell. It fills the cell, wires clicks back to
		// tabOnClick and turns on only the cell whose id matches idTabNow.
		m_PoolTab.howToUseCellData((GameObject go, object data) => {
			this.tabId = (int) data;
			var script = go.GetComponent<TabQuanDoanhScript>();
			script.fillData(this.tabId);
			script.onClickCallback(this.tabOnClick);
			script.turnOff();
			if (script.tabId == this.idTabNow) { script.turnOn(); }
		});

		adapter = new List<object>();
		foreach (KeyValuePair<int, string> pair in GGDataBase.DB.dataMiniGame.tabQuanDoanh)
		{
			adapter.Add(pair.Key);
		}

		if (adapter.Count > 0)
		{
			maxTab = adapter.Count;
			tabOnClick(adapter[0]);
		}
	}

	private void Update()
	{
		try{
			// SwipeDetector.idTab is treated as a position in adapter. A changed id at that
			// position is handled like a click.
			tabIndexListDragNow = SwipeDetector.idTab;
			int idTab = (int)adapter[tabIndexListDragNow];
			if(idTab != idTabNow){
				tabOnClick (idTab);
			}
		}catch{
		}
		var objPopup = GameObject.Find ("CanvasPopup");
		// GetComponentInChildren checks the object itself first, so this is CanvasPopup's own
		// Transform and the count is its direct children.
		var Transform  = objPopup.GetComponentInChildren<Transform> ();
		var numberChildren = Transform.childCount;
		if (numberChildren == 0) {
			SwipeDetector.isCheckPopup = true;
		} else {
			SwipeDetector.isCheckPopup = false;
		}

	}

}
