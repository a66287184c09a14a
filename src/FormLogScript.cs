/*
 * Fills a pooled vertical list with one row per league fight log and turns a replay button click
 * into a replay request. The server's answer arrives later as an event, which loads the battle
 * scene in replay mode. The cell binder is registered only once and reads the fields set by the
 * latest showYourSelfLD call, so the side label and the callback always follow the newest call.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using melrano;

/// <summary>
/// One tab of the league history: a row per fight (opponent, clan, result) with a replay button.
/// The caller's callback gets the opponent's name of the replay asked for.
/// </summary>
public class FormLogScript : GameStateListener
{
	[SerializeField]
	private VerticalPoolGroup m_VPool;

	private bool mIsDef;
	private OnPublicDataCallback onReplayCB;
	private bool isInitPool;

	public void showYourSelfLD(List<PvpLogModel> lstLog, bool isDef, OnPublicDataCallback callback)
	{
		mIsDef = isDef;
		onReplayCB = callback;
		// isInitPool stops the binder from being registered again on later calls. Rows are still
		// bound through it on every setAdapter.
		if (!isInitPool) {
			isInitPool = true;
			m_VPool.howToUseCellData(delegate (GameObject go, object data) {
				PvpLogModel log = (PvpLogModel)data;
				string result = log.isWin ? UIText.StringColor("Thắng", "#d2d200") : UIText.StringColor("Thua", "#cd0000");
				string side = mIsDef ? "Thủ" : "Công";
				go.GetComponentInChildren<Text>().text = side + " - " + log.name + " (" + log.clan + "): " + result;
				Button button = go.transform.Find("ButtonReplay").GetComponent<Button>();
				button.gameObject.SetActive(log.replay);
				// A row that is bound again for another log would otherwise keep the earlier log's
				// listener, and one click would request several replays.
				button.onClick.RemoveAllListeners();
				button.onClick.AddListener(() => { onReplayClick(log); });
			});
		}
		// The binder casts each item back to PvpLogModel, so the adapter list must hold only
		// those.
		m_VPool.setAdapter(lstLog.ConvertAll<object>(l => l), true);
	}

	void onReplayClick(PvpLogModel log)
	{
		if (onReplayCB != null) {
			onReplayCB(log.name);
		}
		// The callback runs first. The battle data comes back later through ProcessKEvent.
		GGHttpRequest.getInstance().pvpLDReplay(log.id);
	}

	public override void ProcessKEvent(int eventId, byte[] data)
	{
		base.ProcessKEvent(eventId, data);
		// A hidden tab ignores the reply, so it never switches the scene.
		if (eventId == XConstant.REPLAY_LIENDAU && gameObject.activeSelf) {
			PbBattleInfo battleInfo = GGHttpRequest.parse<PbBattleInfo>(data);
			BattleModel.resetData(true);
			BattleModel.getInstance().parseDataReplay(battleInfo);
			BattleModel.getInstance().backScene = "BattlegroundScene";
			BattleModel.getInstance().isLogRelay = true;
			LoadScene("BattleScene", false);
		}
	}
}
