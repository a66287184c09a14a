/*
 * Shows a tiered upgrade panel built on BasePanel. The user's level is split into a tier (pham)
 * and a step (cap, 0 to 9), and it shows attack, defense, HP and accuracy bonuses. initData(int)
 * copies the formula settings from GGDataBase and requests the status from the server.
 * ProcessKEvent then receives the total, the upgrade status and the level, and it redraws the
 * panel through initData(int, int). preView and nextView browse tiers: lower tiers are drawn fully
 * complete by updataData, and the user's own tier is drawn from the cached server values.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Spine.Unity;
using Spine;
using System;

public class ThuAnScript :BasePanel
{
	
	[SerializeField]
	Text title_top;
	[SerializeField]
	Image bg_tyle;
	[SerializeField]
	Text lb_tyle;
	[SerializeField]
	Image icon_thuan;
	[SerializeField]
	Text archive1;
	[SerializeField]
	Text archive2;
	[SerializeField]
	Text archive3;
	[SerializeField]
	Text archive4;
	[SerializeField]
	Text thuan;
	[SerializeField]
	Text lb_1;
	[SerializeField]
	Text lb_2;
	[SerializeField]
	Text lb_3;
	[SerializeField]
	Text lb_4;
	[SerializeField]
	Text lb_5;
	[SerializeField]
	Text lb_6;
	[SerializeField]
	Text lb_7;
	[SerializeField]
	Text lb_8;
	[SerializeField]
	Text lb_9;
	[SerializeField]
	Text lb_10;
	[SerializeField]
	Image bg_1;
	[SerializeField]
	Image bg_2;
	[SerializeField]
	Image bg_3;
	[SerializeField]
	Image bg_4;
	[SerializeField]
	Image bg_5;
	[SerializeField]
	Image bg_6;
	[SerializeField]
	Image bg_7;
	[SerializeField]
	Image bg_8;
	[SerializeField]
	Image bg_9;
	[SerializeField]
	Image bg_10;

	public List<Text> lst_lb = new List<Text> ();
	public List<Text> lst_active = new List<Text> ();
	public List<Image> lst_bgr = new List<Image> ();
	/// <summary>
	/// Filled by initData(int) with ten values for each of ten steps. Entries are appended, so each
	/// call adds another hundred.
	/// </summary>
	List<float > lstbase = new List<float> ();
	/// <summary>
	/// The latest server total and level, kept so nextView can redraw the user's own tier.
	/// </summary>
	private int mToalAn;
	private int mcurrenCap;
	public GameObject objUpgrade;
	public GameObject objAn;
	/// <summary>
	/// currentPham is the tier being viewed; currentPhamMe is the user's actual tier and the upper
	/// bound for browsing.
	/// </summary>
	public int currentPham = 1;
	public int currentCap;
	public int currentAn;
	public int maxAn = 40;
	public int numberPham = 50;
	public int numberRequire = 5;
	public float scaleCongThuMau = 0.5f;
	public float scaleStregth = 0.5f;
	public int numberToStregth = 3; 
	public float baseCong = 1f;
	public float baseThu = 1f;
	public float baseMau = 1f;
	public float baseStrength;
	public int currentPhamMe = 1;

	public GameObject panelThuAn;
	public SkeletonGraphic ani;

	void Start ()
	{
		Util.showGo(ani.gameObject);
		// Subscribes to animation completion and then hides the animation until an upgrade plays
		// it.
		ani.AnimationState.Complete += new Spine.AnimationState.TrackEntryDelegate(AnimationEndListener);
		ani.gameObject.SetActive (false);


	}

	public void AnimationEndListener(TrackEntry track)
	{
		// Any completed track hides the animation.
		Util.hideGo (ani.gameObject);
		if (track.ToString().StartsWith("Cast"))
		{
			Util.hideGo (ani.gameObject);
		}
	}

	public override void initData (int idTab)
	{
		base.initData (idTab);
		var thuAn = GGDataBase.getInstanse ().thuan;
		Debug.Log ("THU AN: " + thuAn.numberPham + "|" + thuAn.numberRequire + "|" + thuAn.scaleCongThuMau + "|" + thuAn.scaleStreght + "|" + thuAn.numberToStregth + "|" + thuAn.baseCong + "|" + thuAn.baseThu + "|" + thuAn.baseMau + "|" + thuAn.baseStregth);
		numberPham = thuAn.numberPham;
		numberRequire = thuAn.numberRequire;
		scaleCongThuMau = thuAn.scaleCongThuMau;
		scaleStregth = thuAn.scaleStreght;
		numberToStregth = thuAn.numberToStregth;
		baseCong = thuAn.baseCong;
		baseThu = thuAn.baseThu;
		baseMau = thuAn.baseMau;
		baseStrength = thuAn.baseStregth;

		// Example with baseCong 1 and scaleCongThuMau 0.5: at i = 0 the values are 1.5, 2 and 2.5
		// for attack, and strength is baseStrength + scaleStregth.
		for (int i = 0; i < 10; i++) {
			var congBase = baseCong + (i + 1) * scaleCongThuMau;
			var thuBase = baseThu + (i + 1) * scaleCongThuMau;
			var mauBase = baseMau + (i + 1) * scaleCongThuMau;
			var congBase1 = baseCong + (i+2) * scaleCongThuMau;
			var thuBase1 = baseThu + (i+2) * scaleCongThuMau;
			var mauBase1 = baseMau + (i+2) * scaleCongThuMau;
			var congBase2 = baseCong + (i+3) * scaleCongThuMau;
			var thuBase2 = baseThu + (i+3) * scaleCongThuMau;
			var mauBase2 = baseMau + (i+3) * scaleCongThuMau;
			var strength = baseStrength + (i+1) * scaleStregth;
			lstbase.Add (congBase);
			lstbase.Add (thuBase);
			lstbase.Add (mauBase);
			lstbase.Add (congBase1);
			lstbase.Add (thuBase1);
			lstbase.Add (mauBase1);
			lstbase.Add (congBase2);
			lstbase.Add (thuBase2);
			lstbase.Add (mauBase2);
			lstbase.Add (strength);
		}
		// The reply comes back through ProcessKEvent with THUAN_STATUS.
		GGHttpRequest.getInstance ().getThuAnStatus ();

	}

	void Update ()
	{
		
	}

	public void upGrade ()
	{
		GGHttpRequest.getInstance ().ThuAn ();
	}

	public void preView ()
	{
		// Browsing stops at tier 1.
		if (currentPham == 1) {
			return;
		}
		currentPham--;
		updataData (currentPham);
	}

	public void nextView ()
	{
		// Stepping into the user's own tier redraws from the cached server values so the real
		// progress is shown; lower tiers use the full-tier view.
		if (currentPham == currentPhamMe) {
			return;
		} else if (currentPham == currentPhamMe - 1) {
			currentPham++;
			initData (mToalAn, mcurrenCap);
		} else {
			currentPham++;
			updataData (currentPham);
		}
	}

	#region acctive

	public void updataData (int currentPham)
	{
		// A browsed lower tier is always shown complete: 10 of 10 steps, a full bar, and the
		// upgrade controls hidden.
		float cap = 10;
		float currSlot = 10;//co dinh
		float tyle = currSlot / cap;
		this.bg_tyle.fillAmount = tyle;
		lb_tyle.text = currSlot + "/" + cap;
		title_top.text = "Phẩm " + currentPham + " cấp " + cap;
		icon_thuan.sprite = Util.createSprite ("Images/ThuAn/icon_" + currentPham);
		objAn.gameObject.SetActive (false);
		objUpgrade.gameObject.SetActive (false);
		// Example with baseCong 1 and scale 0.5 at tier 2 and cap 9: 1 + 1*0.5*3 = 2.5, plus (11/3
		// = 3) * 0.5, gives 4.
		float cong = getCongBase (lstbase, currentPham, 9);
		float thu = getThuBase (lstbase, currentPham, 9);
		float mau = getMauBase (lstbase, currentPham, 9);
		float strength = getStrengthBase (lstbase, currentPham, 10);

		archive1.text = "Tăng công +" + cong + "%";
		archive2.text = "Tăng thủ +" + thu + "%";
		archive3.text = "Tăng máu +" + mau + "%";
		archive4.text = "Tăng chính xác +" + strength + "%";


		// Row k's bonus is the tier offset (pham - 1) * 3 * scale, plus the stat's base, plus
		// scale times the row's group (1 to 3). For tier 1, base 1 and scale 0.5, rows 1, 4 and 7
		// read 1.5, 2 and 2.5. Row 10 uses only scaleStregth * pham.
		lb_1.text = "Bậc 1      Tăng công +" + (((currentPham - 1) * 3* scaleCongThuMau) + baseCong + scaleCongThuMau) + "%";
		lb_2.text = "Bậc 2      Tăng thủ +" + (((currentPham - 1) * 3* scaleCongThuMau) + baseThu + scaleCongThuMau) + "%";
		lb_3.text = "Bậc 3      Tăng máu +" + (((currentPham - 1) * 3* scaleCongThuMau) + baseMau + scaleCongThuMau) + "%";
		lb_4.text = "Bậc 4      Tăng công +" + (((currentPham - 1) * 3* scaleCongThuMau) + baseCong + scaleCongThuMau * 2) + "%";
		lb_5.text = "Bậc 5      Tăng thủ +" + (((currentPham - 1) * 3* scaleCongThuMau) + baseThu + scaleCongThuMau * 2) + "%";
		lb_6.text = "Bậc 6      Tăng máu +" + (((currentPham - 1) * 3* scaleCongThuMau) + baseMau + scaleCongThuMau * 2) + "%";
		lb_7.text = "Bậc 7      Tăng công +" + (((currentPham - 1) * 3* scaleCongThuMau) + baseCong + scaleCongThuMau * 3) + "%";
		lb_8.text = "Bậc 8      Tăng thủ +" + (((currentPham - 1) * 3* scaleCongThuMau) + baseThu + scaleCongThuMau * 3) + "%";
		lb_9.text = "Bậc 9      Tăng máu +" + (((currentPham - 1) * 3* scaleCongThuMau) + baseMau + scaleCongThuMau * 3) + "%";
		lb_10.text = "Bậc 10    Tăng chính xác +" + (((currentPham - 1) * scaleStregth) + scaleStregth) + "%";

		for (int i = 0; i < lst_lb.Count; i++) {
			// Rows below index 10 get the green activated look, which covers all ten rows here.
			if (i < 10) {
				lst_active [i].text = "đã kích hoạt";
				lst_lb [i].color = new Color (97f / 255f, 1f, 0f);
				lst_active [i].color = new Color (97f / 255f, 1f, 0f);
				lst_bgr [i].sprite = Util.createSprite ("Images/ThuAn/row_hv");

			} else {
				lst_active [i].text = "chưa kích hoạt";
				lst_lb [i].color = new Color (192f / 255f, 192f / 255f, 192f / 255f);
				lst_active [i].color = new Color (192f / 255f, 192f / 255f, 192f / 255f);
				lst_bgr [i].sprite = Util.createSprite ("Images/ThuAn/row");
			}



		}

	}

	public float getCongBase (List<float > lstBase, int pham, int cap)
	{
		var mau = 1f;
		// Integer division counts the attack rows reached, which are rows 1, 4 and 7: cap 0 gives
		// 0, cap 1 to 3 give 1, cap 4 to 6 give 2, and cap 7 to 9 give 3.
		mau = baseCong + ((pham - 1) * scaleCongThuMau * 3) + (((cap - 1) + 3) / 3) * scaleCongThuMau;

		return mau;
	}

	public float getThuBase (List<float> lstBase, int pham, int cap)
	{
		var mau = 1f;
		// (cap + 1) / 3 in integers counts the defense rows reached, which are rows 2, 5 and 8:
		// cap 1 gives 0, cap 2 gives 1, and cap 8 gives 3.
		mau = baseThu + ((pham - 1) * scaleCongThuMau * 3) + (((cap - 2) + 3) / 3) * scaleCongThuMau;

		return mau;
	}

	public float getMauBase (List<float> lstBase, int pham, int cap)
	{
		var mau = 1f;
		// cap / 3 counts the HP rows reached, which are rows 3, 6 and 9: cap 3 gives 1, cap 6
		// gives 2, and cap 9 gives 3.
		mau = baseMau + ((pham - 1) * scaleCongThuMau * 3) + (((cap - 3) + 3) / 3) * scaleCongThuMau;

		return mau;
	}

	public float getStrengthBase (List<float> lstBase, int pham, int cap)
	{
		var mau = 0f;
		// cap / 10 adds a step only at cap 10. initData passes a cap already reduced modulo 10, so
		// there it adds nothing.
		mau = baseStrength + ((pham - 1) * scaleStregth) + (cap / 10) * scaleStregth;

		return mau;
	}

	#endregion

	public void initData (int ToalAn, int currentCap)
	{
		Util.showGo (panelThuAn.gameObject);
		Debug.Log ("AN " + ToalAn + " | " + currentCap);
		objAn.gameObject.SetActive (true);
		objUpgrade.gameObject.SetActive (true);
		maxAn = 50;
		// Integer math: with numberRequire 5, numberPham 50 and level 25, 125 / 50 = 2, so the
		// tier is 3.
		this.currentPhamMe = currentCap * numberRequire / numberPham + 1;
		currentPham = currentPhamMe;
		// This assigns the parameter, not the currentCap field, so the reduced step (25 becomes 5)
		// is used only within this method.
		currentCap = currentCap % 10;
		icon_thuan.sprite = Util.createSprite ("Images/ThuAn/icon_" + currentPhamMe);
		title_top.text = "Phẩm " + currentPhamMe + " cấp " + currentCap;
		float cong = getCongBase (lstbase, currentPhamMe, currentCap);
		float thu = getThuBase (lstbase, currentPhamMe, currentCap);
		float mau = getMauBase (lstbase, currentPhamMe, currentCap);
		float strength = getStrengthBase (lstbase, currentPhamMe, currentCap);

		archive1.text = "Tăng công +" + cong + "%";
		archive2.text = "Tăng thủ +" + thu + "%";
		archive3.text = "Tăng máu +" + mau + "%";
		archive4.text = "Tăng chính xác +" + strength + "%";

		lb_1.text = "Bậc 1      Tăng công +" + (((currentPhamMe - 1) * 3* scaleCongThuMau) + baseCong + scaleCongThuMau) + "%";
		lb_2.text = "Bậc 2      Tăng thủ +" + (((currentPhamMe - 1) * 3* scaleCongThuMau) + baseThu + scaleCongThuMau) + "%";
		lb_3.text = "Bậc 3      Tăng máu +" + (((currentPhamMe - 1) * 3* scaleCongThuMau) + baseMau + scaleCongThuMau) + "%";
		lb_4.text = "Bậc 4      Tăng công +" + (((currentPhamMe - 1) * 3* scaleCongThuMau) + baseCong + scaleCongThuMau * 2) + "%";
		lb_5.text = "Bậc 5      Tăng thủ +" + (((currentPhamMe - 1) * 3* scaleCongThuMau) + baseThu + scaleCongThuMau * 2) + "%";
		lb_6.text = "Bậc 6      Tăng máu +" + (((currentPhamMe - 1) * 3* scaleCongThuMau) + baseMau + scaleCongThuMau * 2) + "%";
		lb_7.text = "Bậc 7      Tăng công +" + (((currentPhamMe - 1) * 3* scaleCongThuMau) + baseCong + scaleCongThuMau * 3) + "%";
		lb_8.text = "Bậc 8      Tăng thủ +" + (((currentPhamMe - 1) * 3* scaleCongThuMau) + baseThu + scaleCongThuMau * 3) + "%";
		lb_9.text = "Bậc 9      Tăng máu +" + (((currentPhamMe - 1) * 3* scaleCongThuMau) + baseMau + scaleCongThuMau * 3) + "%";
		lb_10.text = "Bậc 10    Tăng chính xác +" + (((currentPhamMe - 1) * scaleStregth) + scaleStregth) + "%";

		for (int i = 0; i < lst_lb.Count; i++) {
			// Rows before the current step get the activated look; the rest are shown as inactive.
			if (i < currentCap) {
				lst_active [i].text = "đã kích hoạt";
				lst_lb [i].color = new Color (97f / 255f, 1f, 0f);
				lst_active [i].color = new Color (97f / 255f, 1f, 0f);
				lst_bgr [i].sprite = Util.createSprite ("Images/ThuAn/row_hv");
			} else {
				lst_active [i].text = "chưa kích hoạt";
				lst_lb [i].color = new Color (192f / 255f, 192f / 255f, 192f / 255f);
				lst_active [i].color = new Color (192f / 255f, 192f / 255f, 192f / 255f);
				lst_bgr [i].sprite = Util.createSprite ("Images/ThuAn/row");
			}

		}

		float cap = currentCap;
		float currSlot = 10;//co dinh
		// Fill fraction is step over 10, e.g. step 5 gives 0.5 and "5/10".
		float tyle = cap / currSlot;
		this.bg_tyle.fillAmount = tyle;
		lb_tyle.text = cap + "/" + currSlot;
		// The owned count is coloured red while it is below numberRequire.
		if (ToalAn < numberRequire) {
			thuan.text = "Cần: " + UIText.StringColor (ToalAn + "","red") + "/" + numberRequire;
		} else {
			thuan.text = "Cần: " + ToalAn + "/" + numberRequire;
		}
	}

	public override void ProcessKEvent (int eventId, byte[] data)
	{
		base.ProcessKEvent (eventId, data);
		if (eventId == XConstant.THUAN_STATUS) {
			var json = GGHttpRequest.parse<melrano.CommonVector> (data);
			// aLong must hold at least three values: the total, the upgrade status and the level.
			mToalAn = (int)json.aLong [0];
			int statusUpgrade = (int)json.aLong [1];
			mcurrenCap = (int)json.aLong [2];
			initData (mToalAn, mcurrenCap);
			// The badge flag read by the tab cell turns on at a total of 5 or more.
			if (mToalAn < 5) {
				UserModel.getInstance ().m_IsnoteThuan = false;
			} else {
				UserModel.getInstance ().m_IsnoteThuan = true;
			}
		} else if (eventId == XConstant.THUAN) {
			ani.gameObject.SetActive (true);
			// Plays "Cast" once on track 0; AnimationEndListener hides the animation when it
			// completes.
			ani.AnimationState.SetAnimation (0, "Cast", false);
			AudioClip a_clip = Resources.Load<AudioClip> ("Sounds/effect/fire");
			GGSoundManager.Sound.playSFX (a_clip, false);
		}
	}

}
