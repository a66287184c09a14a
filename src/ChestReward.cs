/*
 * Shows one reward chest of the stage map as a toggle plus a check mark, and opens its reward
 * popup on click. SetCheckGotReward fills the chest from a status code and its reward list.
 * SetRewardReceived later marks it claimed. OnClick hands the stored status, index and rewards to
 * PopupKhoLuyenViewReward.
 */
using UnityEngine;
using UnityEngine.UI;
using melrano;
using System.Collections.Generic;

public class ChestReward : MonoBehaviour {

	[HideInInspector]
	public int m_ChestIndex = -1;
	private bool m_Available;
	private bool m_CheckGotReward;

	public ToggleScript m_ToggleOnOff;
	public GameObject m_GoCheck;
	private List<long> m_RewardData;
	private int m_ChestStatus;

	// Use this for initialization
	void Start () {
	
	}

	public void SetCheckGotReward (int chestStatus, List<long> rewardData)
	{
		m_ChestStatus = chestStatus;
		m_RewardData = rewardData;

		// Status 0 means unavailable, 1 available but unclaimed, and any other value, such as 2,
		// available and claimed.
		if( chestStatus == 0)
		{
			m_Available = false;
			m_CheckGotReward = false;
		}
		else
		{
			if( chestStatus == 1)
			{
				m_Available = true;
				m_CheckGotReward = false;
			}
			else
			{
				m_Available = true;
				m_CheckGotReward = true;
			}
		}

		if( m_Available == true )
		{
			m_ToggleOnOff.SetOn();
		}
		else
		{
			m_ToggleOnOff.SetOff();
		}

		if( m_CheckGotReward == true )
		{
			m_GoCheck.SetActive(true);
		}
		else
		{
			m_GoCheck.SetActive(false);
		}


	}

	public void SetRewardReceived ()
	{
		// Sets status 2 so that a later OnClick reports the chest as claimed.
		m_ChestStatus = 2;
		m_Available = true;
		m_CheckGotReward = true;

		if( m_Available == true )
		{
			m_ToggleOnOff.SetOn();
		}
		else
		{
			m_ToggleOnOff.SetOff();
		}
		
		if( m_CheckGotReward == true )
		{
			m_GoCheck.SetActive(true);
		}
		else
		{
			m_GoCheck.SetActive(false);
		}
	}

	public void OnClick ()
	{
		Debug.Log("------ Click on chest:" + m_ChestIndex);
		PopupKhoLuyenViewReward.ShowYourSelf( m_ChestStatus, m_ChestIndex, m_RewardData);
	}

	// Update is called once per frame
	void Update () {
	
	}
}
