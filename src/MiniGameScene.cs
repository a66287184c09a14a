using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Mini-game screen: one tab per entry of the mini-game table, each opening the panel prefab that
/// the entry names (e.g. "SlotMachineScript", the slot machine). idTabBegin is the tab id to open
/// first, e.g. set before a battle so the player comes back to the game that started it.
/// </summary>
public class MiniGameScene : GameStateListener
{
	[SerializeField]
	private HorizontalPoolGroup m_PoolTab;
	[SerializeField]
	private Transform m_TfParent;

	public static int idTabBegin;

	private int idTabNow = -1;
	private List<object> adapter = new List<object>();

	void tabOnClick(object data)
	{
		int id = (int)data;
		if (idTabNow == id) {
			return;
		}
		idTabNow = id;
		m_PoolTab.setAdapter(adapter, false);

		// Every active panel is turned off first and the new one opened from its callback.
		bool anyActive = false;
		foreach (Transform child in m_TfParent) {
			if (child.gameObject.activeSelf) {
				anyActive = true;
				child.GetComponent<BasePanel>().turnOff(() => { getPanel(); });
			}
		}
		if (!anyActive) {
			getPanel();
		}
	}

	void getPanel()
	{
		string panelName = GGDataBase.DB.dataMiniGame.tabMiniGame[idTabNow];
		Transform tf = m_TfParent.Find(panelName);
		if (tf == null) {
			GameObject go = Util.createPrefabWithParent("Prefabs/Scene/MiniGame/" + panelName, m_TfParent);
			go.name = panelName;
			tf = go.transform;
		}
		BasePanel script = tf.GetComponent<BasePanel>();
		script.turnOn(() => { script.initData(idTabNow); });
	}

	void Start()
	{
		idTabNow = -1;
		m_PoolTab.howToUseCellData((GameObject go, object data) => {
			TabMiniGameScript script = go.GetComponent<TabMiniGameScript>();
			script.fillData((int)data);
			script.onClickCallback(tabOnClick);
			script.turnOff();
			if (script.tabId == idTabNow) {
				script.turnOn();
			}
		});

		foreach (KeyValuePair<int, string> pair in GGDataBase.DB.dataMiniGame.tabMiniGame) {
			adapter.Add(pair.Key);
		}
		if (adapter.Contains(idTabBegin)) {
			tabOnClick(idTabBegin);
		} else if (adapter.Count > 0) {
			tabOnClick(adapter[0]);
		}
		idTabBegin = 0;
	}
}
