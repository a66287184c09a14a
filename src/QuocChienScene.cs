/*
 * Switches between the kingdom picker and the opponent panel and sends the player's actions to the
 * server. Picking a kingdom stores it in the shared miniQuocChien model and requests opponents.
 * The QUOCCHIEN_FIND reply stores the parsed ListKingdomMember in that model before changeType(1)
 * shows PanelBattle and calls its initData. A battle reply opens BattleScene with this scene set
 * as backScene. A reward reply resets the status to STATUS_NONE and shows the rewards.
 */
using UnityEngine;
using melrano;

/// <summary>
/// Kingdom war: type 0 shows the kingdoms to attack, type 1 the opponents found in the chosen
/// kingdom (PanelBattle).
/// </summary>
public class QuocChienScene : GameStateListener
{
	public GameObject panelKingdom;
	public PanelBattle panelBattle;

	void Start()
	{
		changeType(0);
	}

	public void changeType(int type)
	{
		if (type == 0) {
			Util.showGo(panelKingdom);
			Util.hideGo(panelBattle.gameObject);
		} else {
			Util.hideGo(panelKingdom);
			Util.showGo(panelBattle.gameObject);
			panelBattle.initData();
		}
	}

	public void onKingdomClick(int kingdom)
	{
		UserModel.getInstance().miniQuocChien.kingdomAtk = kingdom;
		GGHttpRequest.getInstance().quocChienFind(kingdom);
	}

	public void onReviveClick()
	{
		MiniQuocChien model = UserModel.getInstance().miniQuocChien;
		PopupConfirm.showYourSelf("Bạn muốn hồi sinh với " + UIText.StringColor(model.feeRevice + " vàng", "yellow") + " không?", "Đồng ý", "Hủy", (data) => {
			GGHttpRequest.getInstance().quocChienHs();
		});
	}

	public void onRewardClick()
	{
		GGHttpRequest.getInstance().quocChienReward();
	}

	public void onBackClick()
	{
		LoadScene("BattlegroundScene");
	}

	public override void ProcessKEvent(int eventId, byte[] data)
	{
		base.ProcessKEvent(eventId, data);
		if (eventId == XConstant.QUOCCHIEN_FIND) {
			UserModel.getInstance().miniQuocChien.listFind = GGHttpRequest.parse<ListKingdomMember>(data);
			changeType(1);
		} else if (eventId == XConstant.QUOCCHIEN_BATTLE) {
			PbBattleInfo battleInfo = GGHttpRequest.parse<PbBattleInfo>(data);
			// The battle model is reset before the new data is parsed so nothing from an earlier
			// fight carries over. backScene is set after parsing so the battle scene returns here
			// when it ends.
			BattleModel.resetData(true);
			BattleModel.getInstance().parseData(battleInfo);
			BattleModel.getInstance().backScene = "QuocChienScene";
			LoadScene("BattleScene", false);
		} else if (eventId == XConstant.QUOCCHIEN_REWARD) {
			CommonVector vector = GGHttpRequest.parse<CommonVector>(data);
			UserModel.getInstance().miniQuocChien.status = MiniQuocChien.STATUS_NONE;
			PopupGif.ShowYourself(vector, false);
		}
	}
}
