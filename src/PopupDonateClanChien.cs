/*
 * Popup that lets the player spend silver to raise the level of a clan-war participant's donated
 * unit. ShowYourself instantiates the prefab, requests the support log and calls SetDataModel to
 * fill the hero, level and balance texts. The increase and decrease buttons step m_SilverDonate by
 * feeSilverUp and preview the resulting level, and confirm sends the level difference to the
 * server. ProcessKEvent applies the upgrade reply, then re-requests the log and lists its entries
 * in the pool.
 */
using UnityEngine;
using protobuf = global::melrano;
using Action = System.Action;
using System.Collections.Generic;
using UnityEngine.UI;
using melrano;
using System;

public class PopupDonateClanChien : GameStateListener {

	ClanWarPlayerInfo m_UnitModel;

	[SerializeField]
	private Text m_TextSilverCost;
	[SerializeField]
	private Text m_TextSilverBalance;
	[SerializeField]
	private Text m_TextUnitLevel;
	[SerializeField]
	private Text m_TextHeroName;
	[SerializeField]
	private Image m_ImageDonateUnit;
	[SerializeField]
	private Image m_ImageBorder;

	/// <summary>
	/// Silver chosen so far. It starts at 0 and goes back to 0 whenever an upgrade reply arrives.
	/// </summary>
	private int m_SilverDonate;

	[SerializeField]
	private VerticalPoolGroup m_VPool;

	[HideInInspector]
	public Action mReloadDonateUnitLevelCb;

	void Start() {
		gameObject.GetComponent<TweenPopup> ().onShow (null, null);

		// Each pooled cell casts its data to ClanWarDonateLog, which matches the list built in
		// ProcessKEvent.
		m_VPool.howToUseCellData(delegate(GameObject go, System.Object data) {
			CellLogDonate cld = go.GetComponent<CellLogDonate>();
			cld.SetInfo((ClanWarDonateLog) data);
		});
	}

	/// <summary>
	/// A null model is stored and the method returns before touching any text.
	/// </summary>
	public void SetDataModel(ClanWarPlayerInfo pi) {
		m_UnitModel = pi;
		if (pi == null) {
			return;
		}
		HeroModel hm = GGDataBase.getInstanse ().getHero(m_UnitModel.m_DonatedUnitId);
		m_TextHeroName.text = hm.name;
		m_TextUnitLevel.text = m_UnitModel.m_DonatedUnitLevel + string.Empty;
		m_TextSilverBalance.text = Util.FormatThreeDot(UserModel.getInstance().baseInfo.silver);
		m_TextSilverCost.text = "0";
		m_ImageDonateUnit.sprite = Util.getSpriteHeroHead(hm.id);
		m_ImageBorder.sprite = Util.getHeroBorder(hm.classType);

	}
	public void buttonIncreaseClick() {
		if (UserModel.getInstance ().miniDaichien.feeSilverUp > 0) {
			m_SilverDonate += UserModel.getInstance ().miniDaichien.feeSilverUp;
			m_TextSilverCost.text = Util.FormatThreeDot(m_SilverDonate);
			// The preview level is the stored level plus whole fee steps. With fee 500 and 1500
			// chosen, that is 3 steps, so level 2 shows 5.
			int upgradeTime = m_SilverDonate / UserModel.getInstance ().miniDaichien.feeSilverUp;
			m_TextUnitLevel.text = (m_UnitModel.m_DonatedUnitLevel + upgradeTime) + string.Empty;
		}
	}
	public void buttonDecreaseClick() {
		if (UserModel.getInstance ().miniDaichien.feeSilverUp > 0) {
			// Subtraction happens only while a full fee remains, so the amount never drops below
			// zero.
			if (m_SilverDonate >= UserModel.getInstance ().miniDaichien.feeSilverUp) {
				m_SilverDonate -= UserModel.getInstance ().miniDaichien.feeSilverUp;
			}
			m_TextSilverCost.text = Util.FormatThreeDot(m_SilverDonate);
			int upgradeTime = m_SilverDonate / UserModel.getInstance ().miniDaichien.feeSilverUp;
			m_TextUnitLevel.text = (m_UnitModel.m_DonatedUnitLevel + upgradeTime) + string.Empty;
		}
	}

	public void buttonCloseClick() {
		if (mReloadDonateUnitLevelCb != null) {
			mReloadDonateUnitLevelCb();
		}
		Destroy(gameObject);
	}

	public void buttonConfirmClick() {
		int level = 0;
		// The level to send is read back from the displayed text. If the text does not parse,
		// nothing is sent.
		if (int.TryParse (m_TextUnitLevel.text, out level)) {
			// The displayed level minus the stored level gives the number of upgrades requested. A
			// display of 5 against a stored 2 sends 3.
			level = level - m_UnitModel.m_DonatedUnitLevel;
			GGHttpRequest.getInstance ().daichienUpgradeHero (UserModel.getInstance().userClan.clanId, m_UnitModel.m_UserId, level, m_UnitModel.m_Username);
		}
	}

	public static PopupDonateClanChien ShowYourself (ClanWarPlayerInfo pi) {
		GameObject go = Instantiate(Util.createPrefab("Prefabs/ClanChien/PopupDonateClanChien")) as GameObject;
		go.transform.SetParent(Util.CanvasPopupPanel);
		PopupDonateClanChien pdu = go.GetComponent<PopupDonateClanChien>();

		// load log here
		GGHttpRequest.getInstance().getDaichienSupportLog(pi.m_Username);
		pdu.SetDataModel(pi);
		return pdu;
	}

	private void ReloadInfoAfterUpgrade(CommonVector cv) {
		// In the reply, aLong[0] holds the new silver balance and aLong[1] holds the new unit
		// level.
		long silver = cv.aLong[0];
		UserModel.getInstance().baseInfo.silver = silver;
		m_TextSilverBalance.text = Util.FormatThreeDot(cv.aLong[0]);

		m_UnitModel.m_DonatedUnitLevel = (int) cv.aLong[1];
		m_TextUnitLevel.text = m_UnitModel.m_DonatedUnitLevel.ToString();
		m_SilverDonate = 0;
		m_TextSilverCost.text = "0";
	}

	// HTTP HANDLER
	public override void ProcessKEvent (int eventId, byte[] data) {
		base.ProcessKEvent (eventId, data);
		if (eventId == XConstant.DAICHIEN_UPGRADE_HERO) {
			CommonVector cv = GGHttpRequest.parse<CommonVector>(data);
			ReloadInfoAfterUpgrade(cv);
			GGHttpRequest.getInstance().getDaichienSupportLog(m_UnitModel.m_Username);
		} else if (eventId == XConstant.DAICHIEN_SUPPORT_LOG) {
			CommonVector cv = GGHttpRequest.parse<CommonVector>(data);
			List<System.Object> lsLog = new List<System.Object>();
			// Each name in aString pairs by index with the silver amount in aLong, which is
			// narrowed to int.
			for (int i = 0; i < cv.aString.Count; i++) {
				ClanWarDonateLog cwLog = new ClanWarDonateLog();
				cwLog.mPlayerName = cv.aString[i];
				cwLog.mSilver = (int) (cv.aLong[i]);
				lsLog.Add(cwLog);
			}
			m_VPool.setAdapter(lsLog, true);
		}
	}
}

/// <summary>
/// One row of the donation log, as shown by CellLogDonate.
/// </summary>
public class ClanWarDonateLog {
	public string mPlayerName;
	public int mSilver;
}
