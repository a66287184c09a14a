/*
 * Runs the main league screen, showing rank, turns left and a per-second countdown. It also gates
 * the defense editor and the opponent list. The server's main info event fills these values along
 * with buy prices and the player's gold. LoadTeamDef shows the three defense teams and sets
 * m_LienDauOk, which the edit and fight buttons check. Buying turns or resetting the timer passes
 * a gold check and a confirm popup before the request is sent.
 */
using System;
using System.Collections.Generic;
using melrano;
using UnityEngine;
using UnityEngine.UI;

public class GroupLienDauMain : GameStateListener
{
	public Text m_TextRank;
	public Text m_TextTurnLeft;
	public Text m_TextTimeCoundDown;

	public GameObject m_ObjAddTime;
	public GameObject m_ObjAddLuot;

	public PanelLiendau m_PanelLienDau;

	public List<LienDauHeroes> m_LstTeamLdHeroes;

	[HideInInspector]
	public bool m_LienDauOk = false;

	public GameObject m_GoGroupCountDown;
	public ActionUpdateCaller m_CountDownUpdateCaller;
	/// <summary>
	/// Seconds left on the league timer; each UpdateCountDown call lowers it by one while it is
	/// positive.
	/// </summary>
	int m_CountDownSec = 0;

	int numberBuyTurnRemain, goldBuyTurn, goldResetTurn, statusChienBao;
	int goldChangeOpp;

	// Use this for initialization
	void Start()
	{
		// UpdateCountDown is passed with an interval of 1.0, and Update feeds the caller
		// Time.deltaTime every frame.
		m_CountDownUpdateCaller = new ActionUpdateCaller(UpdateCountDown, 1.0f);
	}

	// Update is called once per frame
	void Update()
	{
		if (m_CountDownUpdateCaller != null) {
			m_CountDownUpdateCaller.UpdateCaller(Time.deltaTime);
		}
	}

	public void UpdateCountDown()
	{
		if (m_CountDownSec > 0) {
			if (!m_GoGroupCountDown.activeSelf) {
				m_GoGroupCountDown.SetActive(true);
				m_ObjAddTime.gameObject.SetActive(true);
			}
			// Decrements before formatting, so from 125 the label shows 02:04.
			m_CountDownSec--;
			int minutes = m_CountDownSec / 60;
			int seconds = m_CountDownSec % 60;
			m_TextTimeCoundDown.text = formatShit(minutes) + ":" + formatShit(seconds);
		} else if (m_GoGroupCountDown.activeSelf) {
			m_GoGroupCountDown.SetActive(false);
			m_ObjAddTime.gameObject.SetActive(false);
		}
	}

	string formatShit(int value)
	{
		// Pads to two digits: 5 gives "05", and 12 stays "12".
		if (value < 10) {
			return "0" + value;
		}
		return value.ToString();
	}

	public void addTimeClick()
	{
		if (UserModel.getInstance().baseInfo.gold < goldResetTurn) {
			PopupConfirm.showYourSelf("Bạn không đủ vàng để mua lượt.");
		} else {
			PopupConfirm.showYourSelf(
				"Bạn có muốn reset thời gian đánh mất " + UIText.StringColor(goldResetTurn + " vàng", "yellow"),
				"Xác nhận",
				"Hủy bỏ",
				delegate(object obj) {
					GGHttpRequest.getInstance().buyLienDau((int)(Utils.LIENDAU_BUY.BUY_TIMETURN));
				});
		}
	}

	public void addLuotClick()
	{
		// The remaining buy count is checked before gold; both values come from the latest main
		// info event.
		if (numberBuyTurnRemain <= 0) {
			PopupConfirm.showYourSelf("Bạn đã hết lượt mua liên đấu");
		} else if (UserModel.getInstance().baseInfo.gold < goldBuyTurn) {
			PopupConfirm.showYourSelf("Bạn không đủ vàng để mua lượt");
		} else {
			PopupConfirm.showYourSelf(
				"Bạn có muốn mua lượt đánh mất " + UIText.StringColor(goldBuyTurn + " vàng.", "yellow") + "\n Bạn còn " + numberBuyTurnRemain + " lượt mua liên đấu.",
				"Xác nhận",
				"Hủy bỏ",
				delegate(object obj) {
					GGHttpRequest.getInstance().buyLienDau((int)(Utils.LIENDAU_BUY.BUY_TURN));
				});
		}
	}

	#region Event from PanelLd

	public void LoadTeamDef()
	{
		Debug.Log("------ Count team UI: " + m_LstTeamLdHeroes.Count);
		Debug.Log("------ Count team Model: " + m_PanelLienDau.m_LstHeroTeamDef.Count);
		// The league becomes playable only with exactly three UI rows and three loaded teams.
		if (m_LstTeamLdHeroes.Count == 3 && m_PanelLienDau.m_LstHeroTeamDef.Count == 3) {
			List<List<HeroModel>> lstListHeroLoad = m_PanelLienDau.m_LstHeroTeamDef;
			for (int i = 0; i < 3; i++) {
				m_LstTeamLdHeroes[i].SetListHeroes(lstListHeroLoad[i]);
			}

			m_LienDauOk = true;
		}
	}

	#endregion

	#region Control Button

	public void ButtonHelpClick()
	{
		PopupHelpLienDau.ShowYourself();
	}

	public void ButtonRankClick()
	{
		PopupTopLienDau.ShowYourself(m_TextRank.text);
	}

	public void ButtonEditFormationDefClick()
	{
		if (!m_LienDauOk) {
			Toast.show("Không đủ điều kiện chơi liên đấu", 1.5f);
		} else {
			m_PanelLienDau.ShowGroupDef();
		}
	}

	public void ButtonFightClick()
	{
		if (!m_LienDauOk) {
			Toast.show("Không đủ điều kiện chơi liên đấu", 1.5f);
		} else {
			PopupLienDauOpponents opponents = PopupLienDauOpponents.ShowYourSelf(goldChangeOpp);
			// Picking an opponent in the popup opens the attack screen with that opponent's teams.
			opponents.mFightLienDauCb = delegate(string username, string screenname, List<List<int>> lstOppTeamHeros) {
				m_PanelLienDau.ShowGroupAttack(username, screenname, lstOppTeamHeros);
			};
		}
	}

	public void ButtonHistoryClick()
	{
		Util.createPrefabWithParent("Prefabs/Scene/QuanDoanh/PopupHistoryLiendau", Util.CanvasPopupPanel);
	}

	#endregion

	#region Functions Callback

	public override void ProcessKEvent(int actionId, byte[] data)
	{
		base.ProcessKEvent(actionId, data);

		if (actionId == XConstant.LIENDAU_MAIN_INFO) {
			CommonVector commonVector = GGHttpRequest.parse<CommonVector>(data);
			List<long> numbers = commonVector.aLong;

			// aLong order: rank, turns left, total turns, countdown seconds, buys left, buy price,
			// reset price, status, player gold, opponent change price.
			int rank = (int)numbers[0];
			int numTurnLeft = (int)numbers[1];
			int numTurnTotal = (int)numbers[2];
			int timeCountdown = (int)numbers[3];

			numberBuyTurnRemain = (int)numbers[4];
			goldBuyTurn = (int)numbers[5];
			goldResetTurn = (int)numbers[6];
			statusChienBao = (int)numbers[7];
			long playerGold = numbers[8];
			UserModel.getInstance().baseInfo.gold = playerGold;

			goldChangeOpp = (int)numbers[9];

			m_TextRank.text = rank + "";
			m_TextTurnLeft.text = numTurnLeft + "/" + numTurnTotal;

			Debug.Log("--------- Time count down lien dau: " + timeCountdown);

			// No turns left or no time left forces the countdown to zero and hides its group.
			if (numTurnLeft <= 0 || timeCountdown == 0) {
				timeCountdown = 0;
				m_GoGroupCountDown.SetActive(false);
				m_ObjAddTime.gameObject.SetActive(false);
			}

			m_CountDownSec = timeCountdown;
			// Called at once so the label updates without waiting for the next tick, which also
			// takes one second off.
			UpdateCountDown();
		} else if (actionId == XConstant.BUY_LIENDAU) {
			CommonVector commonVector = GGHttpRequest.parse<CommonVector>(data);
			string message = commonVector.aString[0];
			PopupConfirm.showYourSelf(message);
		}
	}

	#endregion
}
