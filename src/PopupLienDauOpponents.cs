/*
 * Lists league opponents and lets the player fight one or pay gold to change them. `ShowYourSelf`
 * builds the popup, and `InitPopup` requests the list, resets every cell and routes each cell's
 * fight click to `ButtonChienClick`. The list response fills cells from each user's JSON detail.
 * The change response shows the server message and updates gold. A fight click forwards the
 * opponent to `mFightLienDauCb` and destroys the popup.
 */
using melrano;
using SimpleJSON;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class PopupLienDauOpponents : GameStateListener
{
	public List<CellOpponentLienDau> m_LstCellOpponentScript;

	public int m_GoldChangeOpp;

	public CellOpponentLienDau.DelegateOpponentLienDauClick mFightLienDauCb;

	private void Start()
	{
	}

	private void Update()
	{
	}

	public override void ProcessKEvent(int eventId, byte[] data)
	{
		base.ProcessKEvent(eventId, data);
		if (eventId == XConstant.LIENDAU_GET_LIST_OPPONENT)
		{
			PbTopUsers pbTopUsers = GGHttpRequest.parse<PbTopUsers>(data);
			List<PbTopUserInfo> aUser = pbTopUsers.aUser;
			global::Debug.Log(" ------ num opp:" + aUser.Count);
			// Fills at most as many cells as exist; extra users are ignored, and cells without a
			// user stay in their reset state.
			int num = Mathf.Min(this.m_LstCellOpponentScript.Count, aUser.Count);
			for (int i = 0; i < num; i++)
			{
				PbTopUserInfo pbTopUserInfo = aUser[i];
				global::Debug.Log("-------  OPPONENT " + pbTopUserInfo.screenname);
				string iconMedal = pbTopUserInfo.iconMedal;
				string detail = pbTopUserInfo.detail;
				global::Debug.Log("str detail: " + detail);
				// The detail must be four JSON arrays: the first value of array 0 becomes a
				// string, and arrays 1 to 3 become three hero-id teams. E.g.
				// [[1200],[1,2],[3],[4,5]] gives "1200" and [[1,2],[3],[4,5]]. Any other count, or
				// an exception while reading, leaves the cell as reset.
				JSONArray jsonArray = (JSONArray)JSON.Parse(detail);
				try
				{
					if (jsonArray.Count == 4)
					{
						string firstValue = jsonArray[0].AsArray[0].AsInt + string.Empty;
						List<List<int>> list = new List<List<int>>();
						for (int j = 1; j < 4; j++)
						{
							List<int> list2 = new List<int>();
							JSONArray asArray = jsonArray[j].AsArray;
							for (int k = 0; k < asArray.Count; k++)
							{
								list2.Add(asArray[k].AsInt);
							}
							list.Add(list2);
						}
						global::Debug.Log("------ Count heros team: " + list.Count);
						this.m_LstCellOpponentScript[i].SetInto(pbTopUserInfo.username, pbTopUserInfo.avatar, pbTopUserInfo.screenname, iconMedal, firstValue, list);
					}
				}
				catch (Exception)
				{
				}
			}
		}
		else if (eventId == XConstant.CHANGE_OPP_LIENDAU)
		{
			CommonVector commonVector = GGHttpRequest.parse<CommonVector>(data);
			List<long> aLong = commonVector.aLong;
			List<string> aString = commonVector.aString;
			// The first long is the player's new gold and the first string is the message shown.
			long num2 = aLong[0];
			string message = aString[0];
			PopupConfirm.showYourSelf(message, "Đóng", string.Empty, null, null, null, null);
			UserModel.getInstance().baseInfo.gold = num2;
		}
	}

	public void ButtonBackClick()
	{
		UnityEngine.Object.Destroy(base.gameObject);
	}

	public void ButtonSearchClick()
	{
		// Gold is checked against `m_GoldChangeOpp` here, and the change request is sent only
		// after the player confirms.
		if (UserModel.getInstance().baseInfo.gold < this.m_GoldChangeOpp)
		{
			PopupConfirm.showYourSelf("Bạn không đủ vàng để đổi đối thủ.", "Đóng", string.Empty, null, null, null, null);
		}
		else
		{
			PopupConfirm.showYourSelf("Bạn có muốn đổi đối thủ mất " + UIText.StringColor(this.m_GoldChangeOpp + " vàng.", "yellow"), "Xác nhận", "Hủy bỏ", delegate(object a)
			{
				GGHttpRequest.getInstance().lienDauChangeOpponent();
			}, null, null, null);
		}
	}

	public void InitPopup()
	{
		GGHttpRequest.getInstance().lienDauGetListOpponent();
		foreach (CellOpponentLienDau cell in this.m_LstCellOpponentScript)
		{
			cell.Reset();
			cell.mLienDauChienClickCb = new CellOpponentLienDau.DelegateOpponentLienDauClick(this.ButtonChienClick);
		}
	}

	public void ButtonChienClick(string username, string screenName, List<List<int>> lstOppTeamHero)
	{
		global::Debug.Log("---------- Chien with " + username);
		if (this.mFightLienDauCb != null)
		{
			this.mFightLienDauCb(username, screenName, lstOppTeamHero);
		}
		UnityEngine.Object.Destroy(base.gameObject);
	}

	public static PopupLienDauOpponents ShowYourSelf(int gold)
	{
		GameObject gameObject = (GameObject)UnityEngine.Object.Instantiate(Util.createPrefab("Prefabs/Scene/QuanDoanh/PopupLienDauOpponents"));
		gameObject.transform.SetParent(Util.CanvasPopupPanel);
		PopupLienDauOpponents component = gameObject.GetComponent<PopupLienDauOpponents>();
		component.InitPopup();
		// The cost is assigned after `InitPopup`; it is read only when the search button is
		// clicked.
		component.m_GoldChangeOpp = gold;
		gameObject.GetComponent<TweenPopup>().onShow(null, null);
		return component;
	}
}
