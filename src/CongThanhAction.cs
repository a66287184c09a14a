/*
 * Countdown button that CitadelScript places on a gate. initThu or initCong sets the labels and
 * the confirmation text, and finds PanelBG_5 on the object named Script. On click, it sends
 * congthanh_change (action 0) or congthanh_atk (action 1) straight away when the shared cooldown
 * is 0. Otherwise it first asks for confirmation, quoting the quick-action gold cost.
 */
using UnityEngine;
using UnityEngine.UI;

public class CongThanhAction : GameStateListener {
	public Text lTime;
	public Text lButton;
	private PanelBG_5 cts;
	private int gateId = -1;
	/// <summary>
	/// Set only by initThu; in the initCong flow it stays -1 and is not sent.
	/// </summary>
	private int newGateId = -1;
	private int citadelId = -1;
	private string msg = string.Empty;
	private string sTime = string.Empty;
	// Use this for initialization
	public void initThu( int citadelId,int gateId, int newGateId)
	{
		this.gateId = gateId;
		this.citadelId = citadelId;
		this.newGateId = newGateId;
		this.cts = GameObject.Find ("Script").GetComponent<PanelBG_5> ();
		lButton.text = "Đổi ngay";
		sTime = "Đổi thành";
		lTime.text = sTime + "\n" + Timer.calculatingTimeDisplay(UserModel.getInstance ().miniCongThanh.countDownDefAtk,"hh/mm/ss");
		msg = "Đổi thành ngay sẽ mất "+UserModel.getInstance().miniCongThanh.gold_quick_atk+" vàng. Bạn có muốn tiếp tục?";
	}

	public void initCong( int citadelId,int gateId)
	{
		this.gateId = gateId;
		this.citadelId = citadelId;
		this.cts = GameObject.Find ("Script").GetComponent<PanelBG_5> ();
		lButton.text = "Đánh ngay";
		sTime = "Tấn công";
		lTime.text = sTime + "\n" + Timer.calculatingTimeDisplay(UserModel.getInstance ().miniCongThanh.countDownDefAtk,"hh/mm/ss");
		msg = "Công thành ngay sẽ mất "+UserModel.getInstance().miniCongThanh.gold_quick_atk+" vàng. Bạn có muốn tiếp tục?";
	}

	public void onClick()
	{
		// The cooldown lives on miniCongThanh and is ticked down by CitadelScript.Update; this
		// class only reads it.
		if (UserModel.getInstance().miniCongThanh.countDownDefAtk > 0) {
			PopupConfirm.showYourSelf(
				msg,
				"Đồng ý",
				"Hủy bỏ",
				(object a) =>{ 
				// Confirming goes through sendData, which ignores its argument and calls action.
				sendData(null);
			});
		} else {
			action();
		}
	}

	public void sendData(object data)
	{
		action ();
	}

	public void action() {
		if (UserModel.getInstance().miniCongThanh.action == 0) {
			sendChange(citadelId,gateId,newGateId);
		} else if (UserModel.getInstance().miniCongThanh.action == 1) {
			sendAtk(citadelId,gateId);
		}
	}

	public void sendAtk(int citadelId, int gateId) {
		Debug.Log("ID: " + citadelId + "|" + gateId);
		GGHttpRequest.getInstance ().congthanh_atk (citadelId, gateId);
	}

	public void sendChange(int citadelId, int gateId,int newGateId) {
		GGHttpRequest.getInstance ().congthanh_change (citadelId, gateId, newGateId);
	}

	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Redrawn every frame from the shared countdown, so the label follows changes made
		// elsewhere.
		lTime.text = sTime + "\n" + Timer.calculatingTimeDisplay(UserModel.getInstance ().miniCongThanh.countDownDefAtk,"hh/mm/ss");
	}
}
