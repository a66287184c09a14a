using UnityEngine;
using melrano;

/// <summary>
/// Siege tab of the battleground: the citadel of the current siege, in defend mode (action 0) or
/// attack mode (action 1), as the siege status says. Attacks start the battle from here.
/// </summary>
public class PanelBG_5 : BasePanel
{
	public CitadelScript citadel;
	public ThuThanh thuThanh;
	public CongThanh congThanh;

	public override void initData(int idTab)
	{
		base.initData(idTab);
		GGHttpRequest.getInstance().congthanh_config();
	}

	public override void ProcessKEvent(int eventId, byte[] data)
	{
		base.ProcessKEvent(eventId, data);
		if (eventId == XConstant.CONGTHANH_CONFIG) {
			CommonJsonParse.parseCongthanhStatus(data);
			MiniCongThanh model = UserModel.getInstance().miniCongThanh;
			if (model.listCitadel.Count == 0) {
				return;
			}
			if (model.action == 0) {
				citadel.initThu(thuThanh, model.listCitadel[0]);
			} else {
				citadel.initCong(congThanh, model.listCitadel[0]);
			}
		} else if (eventId == XConstant.CONGTHANH_CHANGE) {
			GGHttpRequest.getInstance().congthanh_config();
		} else if (eventId == XConstant.CONGTHANH_ATK) {
			PbBattleInfo battleInfo = GGHttpRequest.parse<PbBattleInfo>(data);
			BattleModel.resetData(true);
			BattleModel.getInstance().parseData(battleInfo);
			BattleModel.getInstance().backScene = "BattlegroundScene";
			BattlegroundScene.idTabBegin = idTab;
			LoadScene("BattleScene", false);
		}
	}
}
