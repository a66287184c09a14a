using System.Collections.Generic;
using UnityEngine;
using melrano;

/// <summary>
/// Clan war log: one row per fight, each with a replay button (the replay reply is handled here).
/// Each vector holds in aString the attacker, his clan, the defender, his clan, and in aLong the
/// battle id, time, flags won, attack (0) or defence (1) and lost (0) or won (1).
/// </summary>
public class PopupClanWarActivity : GameStateListener
{
	[SerializeField]
	private VerticalPoolGroup m_VPool;

	private void fillData(ListCommonVector list)
	{
		m_VPool.howToUseCellData(delegate (GameObject go, object data) {
			go.GetComponent<CellClanWarActivity>().SetInfo((ClanWarActivity)data);
		});
		List<object> adapter = new List<object>();
		foreach (CommonVector cv in list.aVector) {
			ClanWarActivity log = new ClanWarActivity();
			log.mPlayerAtk = cv.aString[0];
			log.mClanAtk = cv.aString[1];
			log.mPlayerDef = cv.aString[2];
			log.mClanDef = cv.aString[3];
			log.m_BattleId = cv.aLong[0];
			log.mTime = cv.aLong[1];
			log.mFlagWin = (int)cv.aLong[2];
			log.atkOrDef = (int)cv.aLong[3];
			log.winOrLose = (int)cv.aLong[4];
			adapter.Add(log);
		}
		m_VPool.setAdapter(adapter, true);
		gameObject.GetComponent<TweenPopup>().onShow();
	}

	public void onClose()
	{
		gameObject.GetComponent<TweenPopup>().onHide((object data) => { Destroy(gameObject); });
	}

	public override void ProcessKEvent(int eventId, byte[] data)
	{
		base.ProcessKEvent(eventId, data);
		if (eventId == XConstant.DAICHIEN_LOG_ATTACK) {
			PbBattleInfo battleInfo = GGHttpRequest.parse<PbBattleInfo>(data);
			BattleModel.resetData(true);
			BattleModel.getInstance().parseDataReplay(battleInfo);
			BattleModel.getInstance().backScene = "ClanChienScene";
			BattleModel.getInstance().isLogRelay = true;
			LoadScene("BattleScene");
		}
	}

	public static void ShowYourself(ListCommonVector list)
	{
		GameObject go = Util.createPrefabWithParent("Prefabs/ClanChien/PopupClanWarActivity", Util.CanvasPopupPanel);
		go.GetComponent<PopupClanWarActivity>().fillData(list);
	}
}
