using UnityEngine;
using melrano;

/// <summary>
/// Achievements screen: the daily quest list and the daily check-in. todayReceived is 1 once
/// today's check-in reward is taken; the home screen reads it for its badge.
/// </summary>
public class AchievementScene : GameStateListener
{
	public static int todayReceived;

	[SerializeField]
	private Quest_Daily2 m_FormDaily;
	[SerializeField]
	private GameObject m_BtnDiemdanh;

	void Start()
	{
		m_FormDaily.InitInbox();
		GGHttpRequest.getInstance().getDiemdanhStatus();
	}

	public void onDiemdanhClick()
	{
		GGHttpRequest.getInstance().getDiemdanhReward();
	}

	public void onBackClick()
	{
		LoadScene("HomeScene");
	}

	public override void ProcessKEvent(int eventId, byte[] data)
	{
		base.ProcessKEvent(eventId, data);
		if (eventId == XConstant.DIEMDANH_STATUS) {
			CommonVector vector = GGHttpRequest.parse<CommonVector>(data);
			todayReceived = (int)vector.aLong[0];
			m_BtnDiemdanh.SetActive(todayReceived == 0);
		} else if (eventId == XConstant.DIEMDANH_REWARD) {
			CommonVector vector = GGHttpRequest.parse<CommonVector>(data);
			todayReceived = 1;
			m_BtnDiemdanh.SetActive(false);
			PopupGif.ShowYourself(vector, false);
		}
	}
}
