/*
 * Shows the clicked clan war player in a side frame and chooses the action buttons from the map
 * being viewed and the war stage. SetViewMode clears and hides the frame, ShowPlayer fills it, and
 * SetWarStage re-evaluates the buttons. The button handlers act on the player last passed to
 * ShowPlayer, so one must have been shown first. An attack request's reply arrives as an event
 * that loads the battle scene, with ClanChienScene as the scene to go back to.
 */
using UnityEngine;
using UnityEngine.UI;
using melrano;

/// <summary>
/// Clan war side frame for the clicked player: name, clan, level and flags, with the actions that
/// fit the map being viewed: donate to an ally, attack an enemy during the war, view the formation.
/// </summary>
public class FrameWarPlayerInfo : GameStateListener
{
	public Text m_TextPlayerName;
	public Text m_TextClanName;
	public Text m_TextLevel;
	public Text m_TextLucChien;
	public Text m_TextFlag;
	public Text m_TextDonateLevel;

	public GameObject m_ButtonAttack;
	public GameObject m_ButtonDonate;
	public GameObject m_ButtonFormation;

	public FrameClanWarAction m_FrameAction;

	ClanWarPlayerInfo mPlayerInfo;
	ClanChienScene.MapViewMode mViewMode = ClanChienScene.MapViewMode.VIEW_ALLY;
	ClanChienScene.ClanWarStage mWarStage = ClanChienScene.ClanWarStage.STAGE_PREPARE;

	public void SetViewMode(ClanChienScene.MapViewMode mode)
	{
		mViewMode = mode;
		// The shown player belongs to the other map; the frame waits for the next click.
		mPlayerInfo = null;
		Util.hideGo(gameObject);
	}

	public void SetWarStage(ClanChienScene.ClanWarStage stage)
	{
		mWarStage = stage;
		refreshButtons();
	}

	public void ShowPlayer(ClanWarPlayerInfo info)
	{
		mPlayerInfo = info;
		Util.showGo(gameObject);
		m_TextPlayerName.text = info.m_PlayerName;
		m_TextClanName.text = info.m_ClanName;
		m_TextLevel.text = "Cấp: " + info.m_Level;
		m_TextLucChien.text = Util.FormatThreeDot(info.m_LucChien);
		// The two win flags are added as numbers before being turned into text, so flags 1 and 2
		// show "3".
		m_TextFlag.text = (info.m_OpponentWinFlag1 + info.m_OpponentWinFlag2) + string.Empty;
		m_TextDonateLevel.text = info.m_DonatedUnitLevel + string.Empty;
		refreshButtons();
	}

	void refreshButtons()
	{
		// Before any ShowPlayer, or after SetViewMode, a stage change is only stored. The buttons
		// follow it on the next ShowPlayer.
		if (mPlayerInfo == null) {
			return;
		}
		bool isEnemy = mViewMode == ClanChienScene.MapViewMode.VIEW_ENEMY;
		// Attack shows only on the enemy map during STAGE_WAR, and donate only on the ally map.
		// The formation button is not toggled here.
		m_ButtonAttack.SetActive(isEnemy && mWarStage == ClanChienScene.ClanWarStage.STAGE_WAR);
		m_ButtonDonate.SetActive(!isEnemy);
	}

	public void ButtonAttackClick()
	{
		// Needs a shown player, because mPlayerInfo is used without a null check.
		GGHttpRequest.getInstance().daichienAttack(mPlayerInfo.m_ClanId, mPlayerInfo.m_UserId, mPlayerInfo.m_Username, mPlayerInfo.m_PlayerName);
	}

	public void ButtonDonateClick()
	{
		PopupDonateClanChien popup = PopupDonateClanChien.ShowYourself(mPlayerInfo);
		// The player is captured locally. If the popup closes after the frame has moved to another
		// player, or been cleared, the new level is not written onto the wrong player.
		ClanWarPlayerInfo info = mPlayerInfo;
		popup.mReloadDonateUnitLevelCb = delegate () {
			if (mPlayerInfo == info) {
				m_TextDonateLevel.text = info.m_DonatedUnitLevel + string.Empty;
			}
		};
	}

	public void ButtonFormationClick()
	{
		MiniDaiChien model = UserModel.getInstance().miniDaichien;
		// An enemy player's formation is requested from serverId2, and anyone else's from
		// serverId1.
		int serverId = mPlayerInfo.m_IsEnemy ? model.serverId2 : model.serverId1;
		m_FrameAction.RequestTeamFormation(mPlayerInfo.m_Username, serverId);
	}

	public override void ProcessKEvent(int eventId, byte[] data)
	{
		base.ProcessKEvent(eventId, data);
		// No visibility check is made here, so the attack reply loads the battle whenever this
		// listener receives it.
		if (eventId == XConstant.DAICHIEN_ATTACK) {
			PbBattleInfo battleInfo = GGHttpRequest.parse<PbBattleInfo>(data);
			BattleModel.resetData(true);
			BattleModel.getInstance().parseData(battleInfo);
			BattleModel.getInstance().backScene = "ClanChienScene";
			LoadScene("BattleScene");
		}
	}
}
