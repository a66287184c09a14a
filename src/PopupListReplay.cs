using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using melrano;

/// <summary>
/// Other players' saved battles of one mission; a row plays that replay. idMapNow and
/// idMissionNow keep the mission so the map reopens its popup after the replay.
/// </summary>
public class PopupListReplay : GameStateListener
{
	public static int idMapNow;
	public static int idMissionNow;

	[SerializeField]
	private VerticalPoolGroup m_VPool;
	private string mNameLog;

	void Start()
	{
		m_VPool.howToUseCellData(delegate (GameObject go, object data) {
			LogReplayModel log = (LogReplayModel)data;
			go.GetComponentInChildren<Text>().text = log.name + " - Cấp " + log.level + " - LC " + Util.FormatThreeDot(log.powerPoint);
			Button button = go.GetComponent<Button>();
			button.onClick.RemoveAllListeners();
			button.onClick.AddListener(() => {
				mNameLog = log.name;
				GGHttpRequest.getInstance().logReplay(idMissionNow, log.idLog);
			});
		});
		GGHttpRequest.getInstance().getListLogReplay(idMissionNow);
	}

	public void onClose()
	{
		Destroy(gameObject);
	}

	public override void ProcessKEvent(int eventId, byte[] data)
	{
		base.ProcessKEvent(eventId, data);
		if (eventId == XConstant.LIST_LOG_REPLAY) {
			// One vector per log: id, power, level, avatar hero, then the hero ids; the name in
			// aString.
			ListCommonVector list = GGHttpRequest.parse<ListCommonVector>(data);
			List<object> adapter = new List<object>();
			foreach (CommonVector cv in list.aVector) {
				LogReplayModel log = new LogReplayModel();
				log.idLog = (int)cv.aLong[0];
				log.powerPoint = cv.aLong[1];
				log.level = (int)cv.aLong[2];
				log.idHeroAvatar = (int)cv.aLong[3];
				log.herosId = new int[cv.aLong.Count - 4];
				for (int i = 4; i < cv.aLong.Count; i++) {
					log.herosId[i - 4] = (int)cv.aLong[i];
				}
				log.name = cv.aString[0];
				adapter.Add(log);
			}
			m_VPool.setAdapter(adapter, true);
		} else if (eventId == XConstant.LOG_REPLAY) {
			PbBattleInfo battleInfo = GGHttpRequest.parse<PbBattleInfo>(data);
			BattleModel.resetData(true);
			BattleModel.getInstance().parseDataReplay(battleInfo);
			// The log's player fought the mission's monsters.
			BattleModel.getInstance().nameTeam1 = mNameLog;
			BattleModel.getInstance().nameTeam2 = "Quái";
			BattleModel.getInstance().backScene = "WorldMapScene";
			BattleModel.getInstance().isLogRelay = true;
			PopupMapMission.isShowSetting = true;
			LoadScene("BattleScene");
		}
	}

	public static void showYourSelf(int idMap, int idMission)
	{
		idMapNow = idMap;
		idMissionNow = idMission;
		Util.createPrefabWithParent("Prefabs/Scene/WorldMap/PopupListReplay", Util.CanvasPopupPanel);
	}
}
