/*
 * Builds the home screen's hero team row and the support-hero slot from UserModel.User, and
 * refreshes them when server events arrive. fillData walks every slot in m_HeroEquip. A slot is
 * filled from the battle hero at the same index, after its skins are collected and the skin in use
 * is picked, or it is offered as an add slot. fillData then wires the click delegates and calls
 * fillDataSP. Clicking an empty slot stores the slot index in equipInfo; picking a hero sends
 * heroEquip, and the HERO_EQUIP handler reads equipInfo back, places the new hero and calls
 * fillData again. Update counts the support cooldown down each frame.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using weldarel;
using melrano;

public class HSHeroesScript : GameStateListener {
	
	[SerializeField] HeroEquipScript[] m_HeroEquip;			// danh sach vi tri team hero
	[SerializeField] HeroUIScript m_HeroSPUI;				// hero sp
	[SerializeField] GameObject m_GoAdd;					// obj add
	[SerializeField] Text m_TxtSp;
	[SerializeField] Text m_TxtTime;
	
	private const int MODE_INFO = 0;
	private const int MODE_REQUEST = 1;
	private const int MODE_LIST = 2;
	
	private int mode;		// 0 => info, 1 => request, 2 => list
	
	// structure de luu gia tri khi onDataHeroEquipCallback
	private PopupHeroEquip.HeroEquipStruct equipInfo;
	
	/// <summary>
	/// Checks are made in order: no clan (null or id &lt;= 0) stops with a toast; an assigned
	/// support hero opens its info, first requesting owner data if userData is null (the
	/// SP_HERO_INFOR handler then shows the popup); a running cooldown opens the request popup;
	/// otherwise the hero-request list opens.
	/// </summary>
	public void onSpClick() {
		if (UserModel.User.userClan == null || UserModel.User.userClan.clanId <= 0) {
			Toast.show("Bạn phải vào liên minh để bắt đầu sử dụng tướng hỗ trợ!");
			return;
		}
		
		if (UserModel.User.heroSupport.idHero > 0) {
			// co tuong => sp info
			if (UserModel.User.heroSupport.userData == null) {
				GGHttpRequest.Http.getHeroSupportInfo ();			// request thong tin
			} else {
				PopupSpHeroInfoScript.showYourself();		// show info
			}
		} else if (UserModel.User.heroSupport.timeCD > 0) {
			// tuong chua cong dan xong
			PopupClanSpRequest.showYourSelf ();
		} else {
			// show request heroList
			PopupClanReqMsg.showReqHeroSp();
		}
	}
	
	/// <summary>
	/// Runs again after HERO_EQUIP and CLAN_RECIEVE_TROOP, so each slot is reset (owner flag,
	/// unlock level, index, lock) before it is filled.
	/// </summary>
	public void fillData() {
		List<HeroModel> heroBattle = UserModel.User.getHeroBattle (true);
		equipInfo = "default";
		int length = m_HeroEquip.Length;
		for (int i = 0; i < length; i++) {
			var hero = m_HeroEquip[i];
			
			// care me
			hero.isMe = true;
			// level unlock
			hero.levelUnlock = XConstant.LEVEL_UNLOCK_HERO[i];
			
			// pos in array
			hero.slotIndex = i;
			
			// active lock
			hero.showLock();
			
			// Slots past the end of the battle list get no hero; checkShowAdd decides from the
			// player level whether the add button shows.
			if (i < heroBattle.Count) {
				HeroModel temp = heroBattle[i];
				// Cleared first so that repeated fillData calls rebuild the skin list instead of
				// appending duplicates.
				temp.lstSkin.Clear();
				foreach(KeyValuePair<int, SkinModel> entry in UserModel.User.dataSkin)
				{
					SkinModel skin = entry.Value;
					if (skin != null)
					{
						int idHero = skin.idHero;
						if(temp.id == idHero)
						{
							temp.lstSkin.Add(skin);
						}
					}
				}
				if (temp.lstSkin != null)
				{
					if (temp.lstSkin.Count > 0)
					{
						// idSkin ends as the id of the first skin with indexUsed == 1, or 0 if
						// none is in use; e.g. indexUsed [0, 1, 0] picks the second skin's id.
						for (int j = 0;j < temp.lstSkin.Count; j++)
						{
							SkinModel skinTemp = temp.lstSkin[j];
							if (skinTemp.indexUsed == 1)
							{
								Debug.Log ("BBB");
								temp.idSkin = skinTemp.id;
								
								break;
							}
							else
							{
								Debug.Log ("CCC");
								temp.idSkin = 0;
							}
						}
					}
					else
					{
						temp.idSkin = 0;
					}
				}
				hero.fillData(heroBattle[i]);
			} else {
				hero.checkShowAdd(UserModel.User.baseInfo.level);
			}
			
			// add delegate
			hero.onHeroClickCallback (delegate(object data) {
				
				int id = (int)data;
				
				HeroModel model = UserModel.User.getHero(id);
				model.getFullInfo();
			
				PopupHeroEquip.IdHeroBegin = id;
				
				if (model.needUpdate)
				{
					model.getFullInfo();
				}
				else
				{
					LoadScene("EquipScene");
				}	
			});
			
			// data is the slot index, kept in equipInfo because the HERO_EQUIP reply uses it for
			// model.number. If the full hero list isn't loaded, the HERO_LIST handler opens the
			// picker once it arrives.
			hero.onAddClickCallback (delegate(object data) {
				
				// gan gia tri delegate
				equipInfo.slotIndex = (int)data;
				equipInfo.type = 0;
				
				if (!UserModel.User.getAllHero) {
					// request list
					GGHttpRequest.Http.getHeroList ();
				} else {
					List<int> ignoreList = PopupListHeroScript.getListIgnoreHero(UserModel.User);
					PopupListHeroScript.showYourSelf(ignoreList, onHeroCellClickCallback);
				}
			});
		}

		onUpdateMode ();
		
		fillDataSP ();
	}
	
	/// <summary>
	/// Shows one of three states: support hero, cooldown time, or the plain prompt. Everything is
	/// hidden first so text from an earlier state doesn't linger.
	/// </summary>
	private void fillDataSP() {
		hideAllSP ();
		if (UserModel.User.heroSupport.idHero > 0) {
			// fill data
			m_HeroSPUI.turnOn();
			m_HeroSPUI.setIdHero(UserModel.User.heroSupport.idHero);
			m_HeroSPUI.setItemAllTexture(100, UserModel.User.heroSupport.idHero, -1, -1);
		} else if (UserModel.User.heroSupport.timeCD > 0) {
			Util.showGo (m_GoAdd);
			m_TxtTime.text = Timer.calculatingTimeDisplay(UserModel.User.heroSupport.timeCD.Time, "mm/ss");
		} else {
			Util.showGo (m_GoAdd);
			m_TxtSp.text = "Hỗ trợ";
		}
	}
	
	/// <summary>
	/// With a clan the mode becomes MODE_REQUEST, and MODE_LIST if a support hero is also assigned.
	/// This check tests only for a null clan, while onSpClick also rejects clanId &lt;= 0.
	/// </summary>
	private void onUpdateMode() {
		// last update
		mode = MODE_INFO;
		if (UserModel.User.userClan != null) {
			// co clan
			mode = MODE_REQUEST;
			if (UserModel.User.heroSupport.idHero > 0) {
				// tuong sp
				mode = MODE_LIST;
			}
		}
	}
	
	private void hideAllSP() {
		Util.hideGo (m_GoAdd);
		m_HeroSPUI.turnOff();
		m_TxtSp.text = string.Empty;
		m_TxtTime.text = string.Empty;
	}
	
	#region delegate
	// detele list hero chon tuong
	private void onHeroCellClickCallback(object data) {
		int idHero = ((HeroModel)data).id;
		
		equipInfo.idTarget = -1;
		equipInfo.slotNumber = UserModel.User.getActiveSlot();
		
		// OK request
		if (equipInfo.type != -1
			&& equipInfo.slotNumber != -1
			&& idHero > 0) {
			GGHttpRequest.Http.heroEquip(equipInfo.type, idHero, equipInfo.slotNumber);
		}
	}
	#endregion
	
	#region ==process event==
	public override void ProcessKEvent (int eventId, byte[] data)
	{
		base.ProcessKEvent (eventId, data);
		
		// The reply arrives after getFullInfo, so the scene loads with the hero's full data
		// present.
		if (eventId == XConstant.HERO_FULL_INFO) {
			// goto scene sau khi lay thong tin hero
			LoadScene ("EquipScene", false);
		} else if (eventId == XConstant.SP_HERO_INFOR) {
			// show popup sp
			UserModel.User.heroSupport.userData = GGHttpRequest.parse<melrano.UserData> (data);

			PopupSpHeroInfoScript.showYourself();
		} else if (eventId == XConstant.HERO_LIST) {
			// show popup list heros
			List<int> ignoreList = PopupListHeroScript.getListIgnoreHero(UserModel.User);
			PopupListHeroScript.showYourSelf(ignoreList, onHeroCellClickCallback);
		} else if (eventId == XConstant.HERO_EQUIP) {
			// show popup equip hero
			PbHero heroData = GGHttpRequest.parse<PbHero>(data);
			HeroModel model = HeroModel.parse(heroData, true);
			
			// update slot
			model.number = equipInfo.slotIndex;
			// update slot number
			List<HeroModel> battleList = UserModel.getInstance().getHeroBattle(false);
			List<int> numbers = new List<int>();
			for (int i = 0 ; i < battleList.Count; i ++) {
				numbers.Add(battleList[i].slotNumber);
			}
			for (int i = 0; i < 9; i++) {
				if (!numbers.Contains(i)) {
					model.slotNumber = i;
					break;
				}
			}
			
			model.isBattle = true;
			model.makeAllFateUpdate ();
			UserModel.User.addHero(model);

			if (equipInfo.idTarget != -1) {
				// remove hero battle
				HeroModel heroTarget = UserModel.User.getHero(equipInfo.idTarget);
				heroTarget.clearAllEquip();
				heroTarget.makeAllFateUpdate();
			}

			// refill data
			fillData();
			
			// Reset only after fillData has used it, so the next add click starts from the
			// default.
			equipInfo = "default";

			GuideManager.getInstance().initGuideScene("HomeScene");
		} else if (eventId == XConstant.CLAN_RECIEVE_TROOP) {
			// Expects at least one entry in both aLong (hero id) and aString (owner name).
			CommonVector data1 = GGHttpRequest.parse<CommonVector>(data);
			
			UserModel.User.heroSupport.idHero = (int)data1.aLong[0];
			UserModel.User.heroSupport.ownerHero = data1.aString[0];
			string nameHero = GGDataBase.getInstanse().getHero((int)data1.aLong[0]).name;
			string nameOwner = data1.aString[0];
			PopupConfirm.showYourSelf("Bạn đã nhận được tướng hộ trợ " + UIText.StringColor(nameHero, "red") + " từ " + UIText.StringColor(nameOwner, "red")
			                          , "Đóng");
			fillData();
		}
	}
	#endregion
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		// Subtracts whatever calculatingTimePass reports for timeCD.TimeNow. Once the cooldown
		// reaches zero or below, it is clamped to 0 and the prompt text returns. The time shown is
		// the value from before this frame's subtraction.
		if (UserModel.User.heroSupport.timeCD > 0) {
			m_TxtSp.text = string.Empty;
			m_TxtTime.text = Timer.calculatingTimeDisplay (UserModel.User.heroSupport.timeCD.Time, "mm/ss");
			long countDown = Timer.calculatingTimePass(UserModel.User.heroSupport.timeCD.TimeNow);
			if (countDown > 0) {
				UserModel.User.heroSupport.timeCD -= countDown;
				if (UserModel.User.heroSupport.timeCD <= 0) {
					UserModel.User.heroSupport.timeCD = 0;
					m_TxtSp.text = "Hỗ trợ";
					m_TxtTime.text = string.Empty;
				}
			}
		}
	}
}
