/*
 * Shows the result of a league match. `ShowYourSelf` builds the popup and, when given a result,
 * calls `fillData` to write both names and win counts. `fillData` picks the win or lose image and
 * adds one reward item per parsed reward. Reward items reuse inactive children of `m_TfReward`
 * before creating new ones. Start plays the show tween.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class PopupLiendauResult : GameStateListener
{
	public class LienDauResult
	{
		public string mPlayerName;

		public string mOppName;

		public int mNumWinPlayer;

		public int mNumWinOpp;

		public List<long> mLstReward;
	}

	public Image m_ImageWinLose;

	[SerializeField]
	private Text m_TextPlayer1;

	[SerializeField]
	private Text m_TextPlayer2;

	[SerializeField]
	private Text m_TextResult1;

	[SerializeField]
	private Text m_TextResult2;

	public Transform m_TfReward;

	private void Start()
	{
		base.gameObject.GetComponent<TweenPopup>().onShow(null, null);
	}

	public void buttonCloseClick()
	{
		UnityEngine.Object.Destroy(base.gameObject);
	}

	private void fillData(PopupLiendauResult.LienDauResult ldResult)
	{
		this.m_TextPlayer1.text = ldResult.mPlayerName;
		this.m_TextPlayer2.text = ldResult.mOppName;
		this.m_TextResult1.text = ldResult.mNumWinPlayer + string.Empty;
		this.m_TextResult2.text = ldResult.mNumWinOpp + string.Empty;
		bool isWin = false;
		// A tie counts as a loss, e.g. 2 wins each loads battle_lose.
		if (ldResult.mNumWinPlayer > ldResult.mNumWinOpp)
		{
			isWin = true;
		}
		if (isWin)
		{
			this.m_ImageWinLose.sprite = Resources.Load<Sprite>("Images/battle/battle_win");
		}
		else
		{
			this.m_ImageWinLose.sprite = Resources.Load<Sprite>("Images/battle/battle_lose");
		}
		List<RewardModel> list = RewardModel.parseListReward(ldResult.mLstReward, false);
		global::Debug.Log("------- Num reward: " + list.Count);
		foreach (RewardModel reward in list)
		{
			GameObject gameObject = null;
			// Each reward takes the first inactive child and activates it, so the next reward
			// cannot take the same child; new items are created only when none are left.
			foreach (Transform child in this.m_TfReward)
			{
				if (!child.gameObject.activeSelf)
				{
					gameObject = child.gameObject;
					break;
				}
			}
			if (gameObject == null)
			{
				gameObject = Util.createPrefabWithParent("Prefabs/Common/ItemReward", this.m_TfReward);
			}
			Util.showGo(gameObject);
			ItemRewardController component = gameObject.GetComponent<ItemRewardController>();
			component.InitData(reward, true);
		}
	}

	public static void ShowYourSelf(PopupLiendauResult.LienDauResult ldResult)
	{
		GameObject gameObject = (GameObject)UnityEngine.Object.Instantiate(Util.createPrefab("Prefabs/Scene/QuanDoanh/PopupLiendauResult"));
		gameObject.transform.SetParent(Util.CanvasPopupPanel);
		PopupLiendauResult component = gameObject.GetComponent<PopupLiendauResult>();
		// With a null result the popup keeps the prefab's default contents but still shows through
		// Start.
		if (ldResult != null)
		{
			component.fillData(ldResult);
		}
	}
}
