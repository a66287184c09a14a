/*
 * Shows the progress of an automatic run: remaining time, gold, and exp and silver earned out of
 * their totals. fillTimeAndGold sets the countdown and switches the panel between its running and
 * finished states. Update then subtracts elapsed time while the user's useAuto flag is set, and
 * when the countdown reaches zero it redraws the panel as finished with full totals. The stop and
 * done buttons send battleAttackAutoReceive with 1 and 2.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class PanelMMAuto : MonoBehaviour {

	[SerializeField] private Text m_TxtTime;
	[SerializeField] private Text m_TxtExp;
	[SerializeField] private Text m_TxtSilver;
	[SerializeField] private Text m_TxtGold;
	[SerializeField] private Text m_TxtBtnStop;

	private long totalExp;
	private long totalSilver;

	[SerializeField] private GameObject m_GoBtnDone;

	/// <summary>
	/// Static, so every instance of this panel shares and updates one countdown.
	/// </summary>
	public static TimeStruct timeCD = 0;

	public void onBtnClick(string type)
	{
		if (type.Equals("stop"))
		{
            GGHttpRequest.Http.battleAttackAutoReceive(1);
        }
        else if (type.Equals ("done"))
        {
            GGHttpRequest.Http.battleAttackAutoReceive(2);
        }
	}

	public void fillTimeAndGold(long countDown, long goldFinish)
	{
        // Each fill sets the user's needUpdateStone flag.
        UserModel.getInstance().needUpdateStone = true;
        
		timeCD = countDown;
		this.m_TxtGold.text = goldFinish + string.Empty;

		// Zero or less means finished: the time label shows the completion text, the stop button
		// is relabelled and the done button is hidden.
		if (timeCD <= 0)
		{
			m_TxtTime.text = "HOÀN THÀNH";
			m_TxtBtnStop.text = "Nhận";
			Util.hideGo(m_GoBtnDone);
		}
		else
		{
			m_TxtTime.text = Timer.calculatingTimeDisplay(timeCD.Time, "hh/mm/ss");
			m_TxtBtnStop.text = "Dừng";
			Util.showGo(m_GoBtnDone);
		}
	}

	public void fillExpAndSilver(long autoExp, long totalExp,long autoSilver, long totalSilver)
	{
		// The totals are cached so that Update can show full progress, such as "total/total", once
		// time runs out without a new server fill.
		this.totalExp = totalExp;
		this.totalSilver = totalSilver;
		this.m_TxtExp.text = Util.FormatThreeDot(autoExp) + "/" + Util.FormatThreeDot(totalExp);
		this.m_TxtSilver.text = Util.FormatVan(autoSilver) + "/" + Util.FormatVan(totalSilver);
	}
	public void turnOff()
	{
		Util.hideGo(this.gameObject);
	}

	public void turnOn()
	{
		Util.showGo(this.gameObject);
	}

	void Start ()
	{

	}
	
	// Update is called once per frame
	void Update ()
	{
		if (UserModel.User.useAuto == true)
		{
			// Elapsed time comes from Timer.calculatingTimePass using the countdown's TimeNow; the
			// countdown is reduced only when that result is positive.
			long timePass = Timer.calculatingTimePass(timeCD.TimeNow);
			if (timePass > 0)
			{
				timeCD -= timePass;
				if (timeCD <= 0)
				{
					// On reaching zero, gold is shown as 0 and exp and silver are filled with each
					// total as both the earned value and the total.
					this.fillTimeAndGold(0, 0);
					this.fillExpAndSilver(this.totalExp, this.totalExp, this.totalSilver, this.totalSilver);
				}
				else
				{
					m_TxtTime.text = Timer.calculatingTimeDisplay(timeCD.Time, "hh/mm/ss");
				}
			}
		}
	}
}
