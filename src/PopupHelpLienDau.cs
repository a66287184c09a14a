/*
 * Shows the league help popup. Start blanks the three texts and requests the help info. The
 * response fills the rank, reward-time and help texts. It also adds one reward item under
 * `m_TransformContentItems` for each reward parsed from the long list.
 */
using melrano;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class PopupHelpLienDau : GameStateListener
{
	public Text m_TextHelp;

	public Text m_TextRank;

	public Text m_TextTimeReward;

	public Transform m_TransformContentItems;

	private void Start()
	{
		this.ResetData();
		GGHttpRequest.getInstance().lienDauRequestHelpInfo();
	}

	public void ButtonCloseClick()
	{
		UnityEngine.Object.Destroy(base.gameObject);
	}

	private void ResetData()
	{
		this.m_TextHelp.text = string.Empty;
		this.m_TextRank.text = string.Empty;
		this.m_TextTimeReward.text = string.Empty;
	}

	private void Update()
	{
	}

	public override void ProcessKEvent(int actionId, byte[] data)
	{
		base.ProcessKEvent(actionId, data);
		if (actionId == XConstant.LIENDAU_HELP_INFO)
		{
			CommonVector commonVector = GGHttpRequest.parse<CommonVector>(data);
			List<long> aLong = commonVector.aLong;
			List<string> aString = commonVector.aString;
			// The string list is read by position: 0 is the rank text, 1 the reward time, 2 the
			// help body.
			string mTextRank = aString[0];
			string mTextTimeReward = aString[1];
			string mTextHelp = aString[2];
			this.m_TextRank.text = mTextRank;
			this.m_TextTimeReward.text = mTextTimeReward;
			this.m_TextHelp.text = mTextHelp + string.Empty;
			List<RewardModel> list = RewardModel.parseListReward(aLong, true);
			foreach (RewardModel reward in list)
			{
				// Items are only appended; items from an earlier response stay in the container.
				GameObject gameObject = Util.createPrefabWithParent("Prefabs/ShopIAP/ItemRewardMission", this.m_TransformContentItems);
				Util.showGo(gameObject);
				ItemRewardMission component = gameObject.GetComponent<ItemRewardMission>();
				component.InitData(reward, string.Empty);
			}
		}
	}

	/// <summary>
	/// Builds the popup under the popup canvas and plays its show tween; the help request then
	/// starts from Start.
	/// </summary>
	public static void ShowYourself()
	{
		GameObject gameObject = Util.createPrefabWithParent("Prefabs/Scene/QuanDoanh/PopupHelpLiendau", Util.CanvasPopupPanel);
		gameObject.GetComponent<TweenPopup>().onShow(null, null);
	}
}
