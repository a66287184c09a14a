/*
 * Shows one citadel's gates, either through initThu (action 0) or initCong (action 1), as
 * miniCongThanh.action decides. Both init paths copy the selected gate from the shared
 * miniCongThanh model and fill the clan and held-time labels. They then call resetGateAction,
 * which writes the selection back and redraws each gate's hp bar and sprite. It also places a
 * CongThanhAction button on the selected gate when allowed, and pushes the gate into the ThuThanh
 * or CongThanh panel. Update advances the held time and the cooldown from timestamps kept in
 * miniCongThanh; the top-damage reply arrives through ProcessKEvent.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using UnityEngine.UI;
using melrano;

public class CitadelScript : GameStateListener {
	private Citadel aCitadel;
	/// <summary>
	/// Indexed by gate id as read from each gate's aLong[0]; the E, W and S click handlers select
	/// ids 0, 1 and 2.
	/// </summary>
	public GameObject[] objGate;
	public GameObject objInfo;
	public GameObject objDam;
	public Text lLeague;
	public Text lTime;
	/// <summary>
	/// Selected gate; resetGateAction mirrors it into miniCongThanh.currentGateId, and both init
	/// methods read it back from there.
	/// </summary>
	public int currentGateId = 0;
	/// <summary>
	/// Gate on which initThu finds the current user; it stays 0 if the user is not found, and
	/// initCong never sets it.
	/// </summary>
	public int currentGateDefId = 0;
	private CongThanh congthanh;
	private ThuThanh thuthanh;
	// Use this for initialization

	public void initThu(ThuThanh thuthanh, Citadel aCitadel)
	{
		this.thuthanh = thuthanh;
		this.aCitadel = aCitadel;
		currentGateId = UserModel.getInstance ().miniCongThanh.currentGateId;
		UserModel.getInstance ().miniCongThanh.currentCitadelId = aCitadel.citadelId;
		for (int i=0;i<aCitadel.aGate.aVector.Count;i++) {
			CommonVector cV = aCitadel.aGate.aVector [i];
			// Index 0 is the gate id and indices 1 and 2 are hp and max hp, as fillGate reads
			// them. From index 3, every third entry (3, 6, 9, ...) is compared with the user id.
			// The break leaves only the inner loop, so a later gate that also lists the user
			// overwrites the result.
			for (int j=3;j<cV.aLong.Count;j+=3) {
				int uid = (int)cV.aLong[j];
				if (uid == UserModel.User.baseInfo.id) {
					currentGateDefId = (int)cV.aLong[0];
					break;
				}
			}
		}
		// objDam is hidden in the initThu flow and shown in initCong.
		objDam.SetActive(false);
		fillInfo ();
		resetGateAction ();
	}
	public void initCong(CongThanh congthanh, Citadel aCitadel)
	{
		Debug.Log ("0000000");
		this.congthanh = congthanh;
		Debug.Log ("1111111");

		this.aCitadel = aCitadel;
		Debug.Log ("222222: " + this.aCitadel.citadelId);

		currentGateId = UserModel.getInstance ().miniCongThanh.currentGateId;
		Debug.Log ("33333");

		UserModel.getInstance ().miniCongThanh.currentCitadelId = aCitadel.citadelId;
		Debug.Log ("444444");

		objDam.SetActive(true);
		Debug.Log ("5555555");

		fillInfo ();
		Debug.Log ("6666666");

		resetGateAction ();
		Debug.Log ("7777777");
	}

	#region UI
	public void fillInfo() {
		// Both timers are advanced from their stored timestamps before the labels are drawn, so
		// lTime shows the up-to-date held time.
		updateTimeNowCitadel ();
		updateTimeNowDefAtk ();
		if (aCitadel.clanId > 0) {
			lLeague.text = aCitadel.clanName;
		} else {
			lLeague.text = "Cổ thành";
		}
		lTime.text = "Đã thủ\n" + Timer.calculatingTimeDisplay(aCitadel.timedef, "hh/mm/ss");
		// objInfo is shown only while miniCongThanh.isTime is 1.
		if (UserModel.getInstance().miniCongThanh.isTime == 1) {
			objInfo.SetActive(true);
		} else {
			objInfo.SetActive(false);
		}
	}

	public void fillGate() {
		for (int i=0; i<aCitadel.aGate.aVector.Count; i++) {
			CommonVector gate = aCitadel.aGate.aVector[i];
			int gateId = (int)gate.aLong[0];
			// hp and max hp are cast to float so the fill is fractional, e.g. 300 of 1200 gives
			// 0.25.
			float gHp = gate.aLong[1];
			float gHpMax = gate.aLong[2];
			// cong
			GameObject goThanh = objGate[gateId].transform.Find("hp").gameObject;
			GameObject goMau = goThanh.transform.Find("mau").gameObject;
			goMau.GetComponent<Image>().fillAmount = gHp/gHpMax;
			// neu con mau
			if (gHp > 0) {
				// neu cua xanh
				if (gateId != currentGateId) {
					objGate[gateId].GetComponent<Image>().sprite = Util.createSprite("Images/Scene/Battleground/Congthanh/thanh");
				} else {
					objGate[gateId].GetComponent<Image>().sprite = Util.createSprite("Images/Scene/Battleground/Congthanh/thanh_hver");
				}
			} else {
				objGate[gateId].GetComponent<Image>().sprite = Util.createSprite("Images/Scene/Battleground/Congthanh/thanh_imotal");
			}
		}
	}
	#endregion

	#region CLICK
	/// <summary>
	/// Each gate button sets a fixed id, the same ids CongThanh.getGateName turns into names.
	/// </summary>
	public void gateEClick() {
		currentGateId = 0;
		resetGateAction ();
	}

	public void gateWClick() {
		currentGateId = 1;
		resetGateAction ();
	}

	public void gateSClick() {
		currentGateId = 2;
		resetGateAction ();
	}
	#endregion GET_DATA

	public void getTopDam()
	{
		GGHttpRequest.getInstance ().congthanh_topdam (aCitadel.citadelId);
	}

	#region ACTION
	public void resetGateAction() {
		Debug.Log("1111111");
		// The selection is written back first, so the shared model matches this view before
		// anything reads it.
		UserModel.getInstance().miniCongThanh.currentGateId = currentGateId;
		Debug.Log("2222222");
		// Here currentGateId is used as a position in aVector, whereas fillGate reads each gate's
		// id from aLong[0].
		float hp = (int)aCitadel.aGate.aVector[currentGateId].aLong[1];
		Debug.Log("3333333");
		fillGate ();
		Debug.Log("44444444");
		// Action buttons from the previous selection are destroyed before a new one may be added.
		removeAction();
		Debug.Log("555555555");
		// With action 0, the button appears only for a live gate other than currentGateDefId while
		// isTime is 1. With action 1, any live gate qualifies while isTime is 1. The side panel is
		// refreshed in both cases.
		if (UserModel.getInstance().miniCongThanh.action == 0) {
			if (currentGateDefId != currentGateId 
				&& hp > 0 
				&& UserModel.getInstance().miniCongThanh.isTime == 1)
			{
				Debug.Log("666666666666");
				addAction();
			}
			Debug.Log("77777777777777");
			thuthanh.initData(currentGateId,aCitadel);
			Debug.Log("8888888888888888");
		} else if (UserModel.getInstance().miniCongThanh.action == 1) {
			if (hp > 0 && UserModel.getInstance().miniCongThanh.isTime == 1) {
				Debug.Log("99999999999999");
				addAction ();
				Debug.Log("1010101010");
			}
			Debug.Log("aaaaaaaa");
			congthanh.initData (currentGateId, aCitadel);
			Debug.Log("bbbbbb");
		}
	}
		
	public void removeAction() {
		for (int i=0;i<objGate.Length;i++) {
			// The instantiated prefab keeps its default clone name, since addAction does not
			// rename it; that name is what Find matches.
			Transform child = objGate [i].transform.Find ("CongthanhAction(Clone)");
			if (child != null) {
				Destroy (child.gameObject);
			}
		}
	}

	public void addAction() {
		GameObject go = Util.createPrefabWithParent(
			"Prefabs/Scene/Battleground/CongthanhAction",
			objGate[currentGateId].transform);
		go.transform.localPosition = new Vector3 (0,115,0);
		CongThanhAction script = go.GetComponent<CongThanhAction> ();
		if (UserModel.getInstance ().miniCongThanh.action == 0) {
			// initThu gets the user's gate as the old gate and the selected gate as the new one;
			// initCong needs only the target gate.
			script.initThu(aCitadel.citadelId, currentGateDefId, currentGateId);
		} else if (UserModel.getInstance ().miniCongThanh.action == 1) {
			Debug.Log ("CT: " + aCitadel.citadelId);
			script.initCong (aCitadel.citadelId, currentGateId);
		}
	}
	#endregion

	public void updateTimeNowCitadel() {
		// Adds the time passed since the stored stamp to timedef, then restamps with DateTime.Now,
		// so each call counts only the new interval.
		long time = Timer.calculatingTimePass (UserModel.getInstance ().miniCongThanh.timeNowCitadel.Ticks);
		aCitadel.timedef += (time);
		UserModel.getInstance ().miniCongThanh.timeNowCitadel = DateTime.Now;
	}

	public void updateTimeNowDefAtk() {
		long time = Timer.calculatingTimePass (UserModel.getInstance ().miniCongThanh.timeNowDefAtk.Ticks);
		// The cooldown follows the same stamp pattern but counts down, and is clamped at 0.
		UserModel.getInstance ().miniCongThanh.countDownDefAtk -= ( time);
		UserModel.getInstance ().miniCongThanh.timeNowDefAtk = DateTime.Now;
		if (UserModel.getInstance ().miniCongThanh.countDownDefAtk < 0) {
			UserModel.getInstance ().miniCongThanh.countDownDefAtk = 0;
		}
	}

	public override void ProcessKEvent (int actionId, byte[] data) {
		base.ProcessKEvent (actionId,data);
		if (actionId == XConstant.CONGTHANH_TOPDAM)
    	{
			// info and boss are both parsed from the same bytes. An empty boss.aString means there
			// is no ranking yet. Otherwise aString holds the names and aLong holds pairs, so row i
			// reads rank from aLong[2i] and point from aLong[2i+1]; e.g. row 1 uses indices 2 and
			// 3.
			CommonVector info = GGHttpRequest.parse<CommonVector>(data);
			CommonVector boss = GGHttpRequest.parse<CommonVector>(data);

			List<BossRankModel> lstModel = new List<BossRankModel>();
			if (boss.aString.Count == 0) {
				
				Toast.show("Chưa có bảng xếp hạng", 1.5f);
				
			} else {
				
				Debug.Log("COUNT: "+info.aString.Count);
				for (int i =0; i<info.aString.Count; i++) {
					Debug.Log("COUNT1: "+info.aString[i]);
					Debug.Log("COUNT2 "+info.aLong[2*i]);
					Debug.Log("COUNT3: "+info.aLong[2*i+1]);
					string username = info.aString[i];
					int rank = (int)info.aLong[2*i];
					long point = info.aLong[2*i+1];
					BossRankModel mItem = new BossRankModel ();
					mItem.name = username;
					mItem.rank = rank;
					mItem.point = point;
					lstModel.Add(mItem);
				}
				
				string info1 = string.Empty;
				if (boss.aString[0].Length > 0) {
					info1 = "Người chơi giết boss :" + boss.aString[0];
				} else {
					info1 = "Boss chưa bị hạ gục";
				}
				PopupRankBoss.showYourselfBossRank(lstModel,"TOP sát thương");
			}

		}
	}

	void Start () {
	}

	// Update is called once per frame
	void Update () {
		// The held-time label is redrawn only when time has passed since the last stamp; the
		// cooldown is advanced only while it is above 0.
		if (Timer.calculatingTimePass (UserModel.getInstance ().miniCongThanh.timeNowCitadel.Ticks) > 0) {
			updateTimeNowCitadel ();
			lTime.text = "Đã thủ\n" + Timer.calculatingTimeDisplay(aCitadel.timedef, "hh/mm/ss");
		}
		if (UserModel.getInstance ().miniCongThanh.countDownDefAtk > 0) {
			if (Timer.calculatingTimePass (UserModel.getInstance ().miniCongThanh.timeNowDefAtk.Ticks) > 0) {
				updateTimeNowDefAtk ();
			}
		}
	}
}
