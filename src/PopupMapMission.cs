/*
 * showYourSelf clears isShowSetting and creates the popup, then fillData shows the name, exp,
 * silver and one ItemRewardMission per reward from the database entry for the map and mission. The
 * show tween runs only when showAnim is set. Attack sends a battle request; its reply resets
 * BattleModel, loads the battle data with this mission and map, and switches to BattleScene.
 * Replay opens PopupListReplay for the same mission.
 */
using UnityEngine;
using UnityEngine.UI;
using melrano;

/// <summary>
/// One mission of a map: name, rewards, attack and the replays of other players. isShowSetting
/// asks the map to open this popup again for PopupListReplay's mission when it is rebuilt, after a
/// replay has been watched.
/// </summary>
public class PopupMapMission : GameStateListener
{
	/// <summary>
	/// Every showYourSelf clears it, so it stays set only until this popup is opened again.
	/// </summary>
	public static bool isShowSetting;

	[SerializeField]
	private Text m_TextName;
	[SerializeField]
	private Text m_TextExp;
	[SerializeField]
	private Text m_TextSilver;
	[SerializeField]
	private Transform m_TfReward;

	private int mIdMap;
	private int mIdMission;

	void Start()
	{
		GuideManager.getInstance().initGuideScene("PopupMapMission");
	}

	private void fillData(int idMap, int idMission, bool showAnim)
	{
		mIdMap = idMap;
		mIdMission = idMission;
		MapMissionModel mission = GGDataBase.getInstanse().getMission(idMap, idMission);
		// A missing mission leaves the texts as they are in the prefab, but the ids are still
		// stored, so attack and replay still use them.
		if (mission != null) {
			m_TextName.text = mission.name;
			m_TextExp.text = Util.FormatThreeDot(mission.exp);
			m_TextSilver.text = Util.FormatThreeDot(mission.silver);
			if (mission.m_LstRewardModel != null) {
				foreach (RewardModel reward in mission.m_LstRewardModel) {
					GameObject go = Util.createPrefabWithParent("Prefabs/ShopIAP/ItemRewardMission", m_TfReward);
					go.GetComponent<ItemRewardMission>().InitData(reward, string.Empty);
				}
			}
		}
		if (showAnim) {
			gameObject.GetComponent<TweenPopup>().onShow();
		}
	}

	public void onAttackClick()
	{
		GGHttpRequest.getInstance().battleAttack(mIdMap, mIdMission, false);
	}

	public void onReplayClick()
	{
		PopupListReplay.showYourSelf(mIdMap, mIdMission);
	}

	public void onClose()
	{
		// Destroyed at once, without the hide tween.
		Destroy(gameObject);
	}

	public override void ProcessKEvent(int eventId, byte[] data)
	{
		base.ProcessKEvent(eventId, data);
		if (eventId == XConstant.BATTLE_ATTACK) {
			PbBattleInfo battleInfo = GGHttpRequest.parse<PbBattleInfo>(data);
			BattleModel.resetData(true);
			BattleModel.getInstance().parseDataWorld(battleInfo, mIdMission, mIdMap);
			LoadScene("BattleScene");
		}
	}

	public static void showYourSelf(int idMap, int idMission, bool showAnim)
	{
		isShowSetting = false;
		GameObject go = Util.createPrefabWithParent("Prefabs/Scene/WorldMap/PopupMapMission", Util.CanvasPopupPanel);
		go.GetComponent<PopupMapMission>().fillData(idMap, idMission, showAnim);
	}
}
