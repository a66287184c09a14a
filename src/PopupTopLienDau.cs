/*
 * Shows the league top-player ranking. `ShowYourself` builds the popup, and `LoadData` writes the
 * player's rank and requests the top list. Start sets the player's name and tells the scroll pool
 * how to fill a cell. The response wraps each user with its position and hands the list to the
 * pool.
 */
using melrano;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class PopupTopLienDau : GameStateListener
{
	/// <summary>
	/// Pairs a user with its 0-based position in the top-list response.
	/// </summary>
	public class LienDauPlayer
	{
		public int mIndex;

		public PbTopUserInfo mInfo;

		public LienDauPlayer(int idx, PbTopUserInfo userInfo)
		{
			this.mIndex = idx;
			this.mInfo = userInfo;
		}
	}

	public Text m_TextPlayerName;

	public Text m_TextRank;

	public VerticalPoolGroup m_ScrollViewPool;

	private void Start()
	{
		this.m_TextPlayerName.text = UserModel.getInstance().baseInfo.screenname;
		// Each pooled cell gets a `LienDauPlayer` as its data, so every item given to `setAdapter`
		// must be of that type.
		this.m_ScrollViewPool.howToUseCellData(delegate(GameObject go, object data)
		{
			ItemRankLienDau component = go.GetComponent<ItemRankLienDau>();
			PopupTopLienDau.LienDauPlayer liendauPlay = (PopupTopLienDau.LienDauPlayer)data;
			component.ShowInfo(liendauPlay);
		});
	}

	public void LoadData(string rankLd)
	{
		// The rank string is shown as passed by the caller, not taken from the top-list response.
		this.m_TextRank.text = string.Empty + rankLd;
		GGHttpRequest.getInstance().lienDauRequestTopPlayer();
	}

	public static PopupTopLienDau ShowYourself(string rankLd)
	{
		GameObject gameObject = (GameObject)UnityEngine.Object.Instantiate(Util.createPrefab("Prefabs/Scene/QuanDoanh/PopupTopLienDau"));
		gameObject.transform.SetParent(Util.CanvasPopupPanel);
		PopupTopLienDau component = gameObject.GetComponent<PopupTopLienDau>();
		component.LoadData(rankLd);
		gameObject.GetComponent<TweenPopup>().onShow(null, null);
		return component;
	}

	public void ButtonCloseClick()
	{
		UnityEngine.Object.Destroy(base.gameObject);
	}

	public override void ProcessKEvent(int actionId, byte[] data)
	{
		base.ProcessKEvent(actionId, data);
		if (actionId == XConstant.LIENDAU_TOP_PLAYER)
		{
			PbTopUsers pbTopUsers = GGHttpRequest.parse<PbTopUsers>(data);
			List<PbTopUserInfo> aUser = pbTopUsers.aUser;
			global::Debug.Log(" ------ num top:" + aUser.Count);
			List<object> list = new List<object>();
			for (int i = 0; i < aUser.Count; i++)
			{
				PbTopUserInfo userInfo = aUser[i];
				// The index is the position in the server's list, so the server's order decides
				// each player's number.
				list.Add(new PopupTopLienDau.LienDauPlayer(i, userInfo));
			}
			this.m_ScrollViewPool.setAdapter(list, true);
		}
	}

	private void Update()
	{
	}
}
