using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One forge slot: free when its cooldown is over, otherwise it costs gold. The last slot also
/// forges ten at once (m_numRen, m_numGold). isRen is off while a forge result is playing.
/// </summary>
public class PanelQuayDo : MonoBehaviour
{
	/// <summary>
	/// Slot index in the forge's cooldown and gold arrays.
	/// </summary>
	public int m_Index;
	public Text txtTime;
	public Text txtGold;
	public GameObject objGold;

	[HideInInspector]
	public bool isRen = true;
	[HideInInspector]
	public bool initDa;
	[HideInInspector]
	public int m_numRen;
	[HideInInspector]
	public long m_numGold;

	public void initData()
	{
		MiniQuayDo model = UserModel.getInstance().miniQuayDo;
		txtGold.text = Util.FormatThreeDot(model.gold[m_Index]);
		initDa = true;
		updateTime();
	}

	/// <summary>
	/// Seconds left, counted from when the status arrived.
	/// </summary>
	float timeLeft()
	{
		MiniQuayDo model = UserModel.getInstance().miniQuayDo;
		return model.time[m_Index] - (float)(DateTime.Now - model.timeNow[m_Index]).TotalSeconds;
	}

	void updateTime()
	{
		float left = timeLeft();
		if (left > 0) {
			objGold.SetActive(true);
			txtTime.text = Timer.calculatingTimeDisplay((long)left, "hh/mm/ss");
		} else {
			objGold.SetActive(false);
			txtTime.text = "Miễn phí";
		}
	}

	void Update()
	{
		// A model emptied to be asked again has no times until its answer.
		if (initDa && UserModel.getInstance().miniQuayDo.time != null) {
			updateTime();
		}
	}

	public void onRenClick()
	{
		if (!isRen) {
			return;
		}
		if (timeLeft() > 0 && UserModel.getInstance().baseInfo.gold < UserModel.getInstance().miniQuayDo.gold[m_Index]) {
			Toast.show("Không đủ vàng", 1.5f);
			return;
		}
		PanelQuayTrangBi.currentRen = m_Index;
		UserModel.getInstance().miniQuayDo.timeNow[m_Index] = DateTime.Now;
		GGHttpRequest.getInstance().kingItemReceive(m_Index);
	}

	public void onRenX10Click()
	{
		if (!isRen) {
			return;
		}
		if (UserModel.getInstance().baseInfo.gold < m_numGold) {
			Toast.show("Không đủ vàng", 1.5f);
			return;
		}
		GGHttpRequest.getInstance().kingItemReceiveX10();
	}
}
