using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using melrano;

/// <summary>
/// End-of-battle popup (Prefabs/BattleScene/PopupBattleEndGame): win or loss, both team names and
/// the rewards. While BattleModel holds more battles of a chain, "next fight" loads the next one
/// and calls m_NextFightClickCb to play it; otherwise close goes back to BattleModel.backScene.
/// </summary>
public class PopupEndGame : GameStateListener
{
	public Image m_ImageWinLose;

	[SerializeField]
	private Text m_TextTeam1;

	[SerializeField]
	private Text m_TextTeam2;

	public Transform m_TfReward;

	public GameObject m_ButtonNextFight;

	public System.Action m_NextFightClickCb;

	private void Start()
	{
		base.gameObject.GetComponent<TweenPopup>().onShow(null, null);
	}

	/// <summary>
	/// teamWin is seen from the attacker, so it is turned round when the player was not the
	/// attacker. After the last battle of a league chain its overall result is shown on top. A won
	/// first attack of the player's current map mission (BattleResultModel, set by parseDataWorld)
	/// moves the current mission on to the next.
	/// </summary>
	public void initData(PbBattleResult result)
	{
		bool isWin = result.teamWin == 1;
		if (result.attackId != UserModel.User.baseInfo.id)
		{
			isWin = !isWin;
		}
		fillData(isWin);
		BattleResultModel stage = BattleResultModel.getInstance();
		if (isWin && !stage.isReAttackMission && stage.mapId == UserModel.User.mapNow.idMap && stage.stageId == UserModel.User.mapNow.idMission)
		{
			UserModel.User.setCurrentMapMission(stage.stageId + 1);
		}
		List<RewardModel> list = RewardModel.parseListReward(result.aBonus, false);
		foreach (RewardModel reward in list)
		{
			GameObject go = Util.createPrefabWithParent("Prefabs/Common/ItemReward", this.m_TfReward);
			go.GetComponent<ItemRewardController>().InitData(reward, true);
		}
		if (!BattleModel.HasNextBattle() && BattleModel.getInstance().mLienDauPvpResult != null)
		{
			PopupLiendauResult.ShowYourSelf(BattleModel.getInstance().mLienDauPvpResult);
		}
	}

	/// <summary>
	/// A local battle with no server check: the result is the simulator's own.
	/// </summary>
	public void initDataTest()
	{
		fillData(BattleModel.getInstance().mode.Win);
	}

	private void fillData(bool isWin)
	{
		this.m_TextTeam1.text = BattleModel.getInstance().nameTeam1;
		this.m_TextTeam2.text = BattleModel.getInstance().nameTeam2;
		if (isWin)
		{
			this.m_ImageWinLose.sprite = Resources.Load<Sprite>("Images/battle/battle_win");
		}
		else
		{
			this.m_ImageWinLose.sprite = Resources.Load<Sprite>("Images/battle/battle_lose");
		}
		this.m_ButtonNextFight.SetActive(BattleModel.HasNextBattle());
	}

	/// <summary>
	/// The battle model is rebuilt for the next battle (the chain itself is kept), keeping where
	/// to go back to, the names and the chain's overall result.
	/// </summary>
	public void buttonNextFightClick()
	{
		BattleModel old = BattleModel.getInstance();
		PbBattleInfo info = old.GetNextBattleInfo();
		BattleModel.resetData(false);
		BattleModel.getInstance().backScene = old.backScene;
		BattleModel.getInstance().nameTeam2 = old.nameTeam2;
		BattleModel.getInstance().mLienDauPvpResult = old.mLienDauPvpResult;
		BattleModel.getInstance().parseData(info);
		if (this.m_NextFightClickCb != null)
		{
			this.m_NextFightClickCb();
		}
		UnityEngine.Object.Destroy(base.gameObject);
	}

	public void buttonCloseClick()
	{
		LoadScene(BattleModel.getInstance().backScene, false);
	}
}
