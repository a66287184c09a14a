/*
 * Runs the hero equipment screen as a game-state listener. initData wires the tab buttons and
 * child panels to callbacks and resets the request state. tabOnClick then gates each tab by player
 * level or hero star and calls fillHE, which redraws the panels for heroNow. User actions send
 * requests through GGHttpRequest. ProcessKEvent applies each reply, chosen by event id, to the
 * shared UserModel and heroNow before refreshing the affected panels. heroEquipInfo and
 * itemEquipInfo carry a pending equip request across that round trip and are reset to -1 sentinels
 * once its reply is applied, while Update keeps the selected tab in step with SwipeDetector's
 * static swipe index.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using System;
using Spine.Unity;
using melrano;
using Facebook.Unity;
using com.ootii.Cameras;
using melrano;

/// <summary>
/// Replies reach this component through the ProcessKEvent override, so requests sent here complete
/// in a later call rather than inline.
/// </summary>
public class PopupHeroEquip : GameStateListener
{




	/// <summary>
	/// Equals the number of entries in lstIdTab, but tabOnClick sets SwipeDetector.maxTab from the
	/// array length rather than from this field.
	/// </summary>
	public static int maxTab = 7;

	[SerializeField]
	private GameObject m_GoBGPopup;

	[SerializeField]
	private GameObject m_GoReplace;

	[SerializeField]
	private GameObject m_GoClose;

	[SerializeField]
	private Transform m_TfTabGroup;

	[SerializeField]
	private HEInfoScript m_HEInfo;

	[SerializeField]
	private HEIdolScript m_HEIdol;
	[SerializeField]
	private HEExpLevel m_Exp_Level;

	[SerializeField]
	private HEHorseScript m_HEHorse;

	[SerializeField]
	private HECardScript m_HECard;

	[SerializeField]
	private HEParamScript m_HEParam;



	[SerializeField]
	private HEParamHeroScript m_HEParamHero;


	[SerializeField]
	private HESlotEquipScript m_HESlotEquip;

	[SerializeField]
	private HESacrificeScript m_HESacrifice;

	[SerializeField]
	private HEMahoaScript m_HEMahoa;

	[SerializeField]
	private GameObject m_GoGroupItemQuickAction;

	[SerializeField]
	private GameObject m_GoBtnQuickUpgrade;

	[SerializeField]
	private GameObject m_GoBtnQuickEquip;
	[SerializeField]
	private GameObject m_Actions;
	[SerializeField]
	private GameObject m_Actions_Hero;
	[SerializeField]
	private GameObject m_Exp_Level_Hero;
	[SerializeField]
	private GameObject m_Param;
	[SerializeField]
	private GameObject m_ActionThay;
	[SerializeField]
	private GameObject m_LevelTuong;
	[SerializeField]
	private GameObject m_Param_Hero;
	/// <summary>
	/// Indexed in step with heroNow.lstStatusStone in fillHE and the stone replies, so it needs at
	/// least as many entries as the server sends stone statuses.
	/// </summary>
	public List<GameObject> lstAnim;

	public GameObject m_btn_Ghep_hv;
	public GameObject m_btn_Ghep;
	public GameObject m_LuyenDa;
	/// <summary>
	/// True only when exactly four stone statuses are neither 0 nor 1; UpgradeStone does nothing
	/// while it is false.
	/// </summary>
	bool m_isUpgrade = false;
	/// <summary>
	/// Written by fillHE from heroNow.level_hero each time the hero panels are redrawn.
	/// </summary>
	public static int m_lvl_current = 0;
	/// <summary>
	/// Set in fillHE when the owned soul count reaches the star requirement; it decides whether
	/// m_NoteSao can show.
	/// </summary>
	private bool m_isSaoUpgrade = false;
	/// <summary>
	/// Result of checkNoteLvl for heroNow; it shows or hides m_NoteLvl.
	/// </summary>
	private bool m_isLvlUpgrade = false;
	public GameObject m_NoteSao;
	public GameObject m_NoteLvl;
	public SkeletonGraphic ani;
	public Text m_level;
	/// <summary>
	/// Maps swipe positions to tab ids. Position 1 gives TAB_TUONG (6), for example. TAB_SACRIFICE
	/// (4) has no position, so it can be reached by its tab button but never by swiping.
	/// </summary>
	public int[] lstIdTab = new int[7] { 0, 6, 1, 2, 3, 5, 7 };//ITEM,TUONG,GEM,KUNGFU,COPHU,EVIL,NGUA
	/// <summary>
	/// Only settable from outside; showYourSelf assigns it before initData passes it to
	/// m_HEInfo.fillData as the first hero to show.
	/// </summary>
	public static int IdHeroBegin { private get; set; }

	public static int tabDragnow = 0;
	/// <summary>
	/// Position in lstIdTab of the tab last applied by tabOnClick; Update compares it with the
	/// swipe position to detect a new swipe.
	/// </summary>
	public static int tabIndexListNow = 0;
	/// <summary>
	/// Position in lstIdTab of the current swipe target, copied from SwipeDetector.idTab in Update
	/// and from the chosen tab in tabOnClick.
	/// </summary>
	public static int tabIndexListDragNow = 0;


	/// <summary>
	/// These ids are compared with TabScript.tabId to light a tab, and with idTabNow to choose
	/// panel layouts and quick-equip categories.
	/// </summary>
	public const int TAB_ITEM = 0;
	public const int TAB_GEM = 1;
	public const int TAB_KUNGFU = 2;
	public const int TAB_COPHU = 3;
	public const int TAB_SACRIFICE = 4;
	public const int TAB_EVIL = 5;
	public const int TAB_TUONG = 6;
	public const int TAB_NGUA = 7;


	/// <summary>
	/// Sent as the first argument of heroEquip. It also decides in onHeroCellClickCallback whether
	/// the third argument is a slot number or the hero being replaced.
	/// </summary>
	public const int TYPE_ADD = 0;
	public const int TYPE_REPLACE = 1;

	/// <summary>
	/// showYourSelf sets it to true before initData, so doAnythingElse picks the popup layout;
	/// otherwise it keeps its default false.
	/// </summary>
	public bool workingAsPopup { private get; set; }

	/// <summary>
	/// Set to -1 by initData so that the first tabOnClick(TAB_ITEM) is not dropped by the same-tab
	/// check.
	/// </summary>
	private int idTabNow;

	/// <summary>
	/// The account whose heroes are shown, which may belong to another player; isMe tells the two
	/// apart.
	/// </summary>
	private UserModel userNow;

	/// <summary>
	/// Replaced by onHEInfoCallback when a hero is picked; fillHE returns without drawing while its
	/// id is zero or negative.
	/// </summary>
	private HeroModel heroNow;

	/// <summary>
	/// Pending hero equip request, filled across onAddClickCallback, doEquipHero and
	/// onHeroCellClickCallback and read again when the HERO_EQUIP reply arrives.
	/// </summary>
	public struct HeroEquipStruct {
		public int type;
		public int idTarget;
		public int slotIndex;
		public int slotNumber;

		/// <summary>
		/// Any string converts to an all -1 value and the text is ignored, so assigning "default"
		/// is how the request is cleared.
		/// </summary>
		public static implicit operator HeroEquipStruct (string val) {
			HeroEquipStruct m = new HeroEquipStruct();
			m.type = -1;
			m.idTarget = -1;
			m.slotIndex = -1;
			m.slotNumber = -1;
			return m;
		}
	}

	/// <summary>
	/// Pending item, gem, kungfu, cophu or horse equip request, filled by the slot and horse panel
	/// callbacks or the quick-equip planners and read by the equip reply handler.
	/// </summary>
	public struct ItemEquipStruct {
		public int creatorType;
		public int idHero;
		public int idItem;
		public int slotIndex;

		/// <summary>
		/// As with HeroEquipStruct, any string yields all fields set to -1, which the equip reply
		/// handler treats as no single item to place.
		/// </summary>
		public static implicit operator ItemEquipStruct (string val) {
			ItemEquipStruct m = new ItemEquipStruct();
			m.creatorType = -1;
			m.idHero = -1;
			m.idItem = -1;
			m.slotIndex = -1;
			return m;
		}
	}

	private HeroEquipStruct heroEquipInfo;

	private ItemEquipStruct itemEquipInfo;

	/// <summary>
	/// True only when the shown account has the same username as the logged-in user; equip, replace
	/// and inventory requests depend on it.
	/// </summary>
	private bool isMe;

	/// <summary>
	/// Batch of slot and item pairs from the quick-equip planners; the item branch of the equip
	/// reply places every entry and then clears the list.
	/// </summary>
	private List<ItemEquipInfo> m_ListItemEquip = new List<ItemEquipInfo>();

	/// <summary>
	/// Must run before the first frame, since Start reads isMe. showYourSelf calls it right after
	/// instantiating the prefab.
	/// </summary>
	public void initData (UserModel user)
	{
		this.userNow = user;

		isMe = false;
		if (user != null) {
			// Compares by username rather than by reference, so a different UserModel instance for
			// the same account still counts as the player's own.
			isMe = user.baseInfo.username.Equals(UserModel.User.baseInfo.username);
		}
		idTabNow = -1;
		heroNow = new HeroModel();
		heroEquipInfo = "default";
		itemEquipInfo =  "default";


		m_level.text = "Lvl." + user.baseInfo.level;

		// Every tab starts switched off and routes clicks to tabOnClick; tabOnClick later lights
		// only the tab whose tabId matches.
		foreach (Transform item in m_TfTabGroup) {
			TabScript tabScript = item.GetComponent<TabScript>();
			tabScript.turnOff();
			tabScript.onClickCallback(tabOnClick);
		}

		// The bag is requested only for the player's own account and only while UserModel reports
		// it as not yet loaded.
		if (!UserModel.getInstance().getAllItemUse && isMe) {
			GGHttpRequest.Http.getTuiDo();
		}
		// Selects the item tab before any hero is chosen. fillHE stays blank until heroNow has a
		// positive id, which happens once onHEInfoCallback runs.
		tabOnClick(TAB_ITEM);

		m_HEInfo.isMe = isMe;
		m_HESlotEquip.isMe = isMe;
		m_HEMahoa.isMe = isMe;

		// m_HEInfo reports hero picks through onHEInfoCallback. An empty slot's add button stores
		// that slot index, which the HERO_EQUIP reply later writes into the new hero's number.
		m_HEInfo.onHeroEquipClickCallback(onHEInfoCallback);
		m_HEInfo.onAddClickCallback(data => {
			heroEquipInfo.slotIndex = (int)data;
			doEquipHero(TYPE_ADD);
		});
		m_HEInfo.fillData(user, IdHeroBegin);

		// The slot panel sends an int array laid out as hero id, item id, creator type and slot
		// index; it becomes the pending single-item request.
		m_HESlotEquip.onValueChangeCallback(data => {
			int[] arr = (int[])data;
			itemEquipInfo.idHero = arr[0];
			itemEquipInfo.idItem = arr[1];
			itemEquipInfo.creatorType = arr[2];
			itemEquipInfo.slotIndex = arr[3];
		});

		// The horse panel sends only hero id, item id and creator type, so slotIndex keeps
		// whatever value it already had.
		m_HEHorse.onValueChangeCallback(data => {
			int[] arr = (int[])data;
			itemEquipInfo.idHero = arr[0];
			itemEquipInfo.idItem = arr[1];
			itemEquipInfo.creatorType = arr[2];
		});

		// Runs after isMe is known, because the visible buttons depend on both isMe and
		// workingAsPopup.
		doAnythingElse();

		GuideManager.getInstance().initGuideScene("PopupHeroEquip");

		// When the world map asked for stone upgrades, the mission popup opens, the screen jumps
		// to TAB_TUONG and stone data is marked as not fully loaded.
		if (WorldMapScene.isShowMapStone) {
			PopupMapMission.showYourSelf(WorldMapScene.idMapToUpgrade, WorldMapScene.idMissionUpgrade, false);
			tabOnClick(TAB_TUONG);
			UserModel.getInstance().getAllStone = false;
		} else {

		}

		// Clearing every battle hero's stone list makes fillHE find an empty list and request
		// fresh stone status for whichever hero is shown.
		List<HeroModel> lstHero = UserModel.User.getHeroBattle(true);
		for (int i = 0; i < lstHero.Count; i++) {
			HeroModel hero = lstHero[i];
			hero.listStone.Clear();
		}
	}

	/// <summary>
	/// Asks the server for the skin list. The costume popup opens after a 0.5 s delay only if
	/// heroNow already has skins at the moment of the click.
	/// </summary>
	public void UseTrangbi ()
	{
		GGHttpRequest.getInstance().getListSkintoHero();
		if (heroNow.lstSkin.Count > 0) {
			StartCoroutine(showTrangPhuc());
		}
	}

	IEnumerator showTrangPhuc()
	{
		yield return new WaitForSeconds(0.5f);
		HECardTrangphucScript.ShowYourself(heroNow);
	}
	/// <summary>
	/// Does nothing until fillHE or a stone reply has set m_isUpgrade. The animation is hidden
	/// after 2 s or on completion by AnimationEndListener, and the server reply is handled under
	/// HERO_UPGRADE_BY_STONE.
	/// </summary>
	public void UpgradeStone ()
	{
		if (m_isUpgrade) {
			ani.gameObject.SetActive(true);
			ani.AnimationState.SetAnimation(0, "animation", false);
			StartCoroutine(upgradeOff());
			GGHttpRequest.getInstance().upGradeLevelStone(heroNow.id);
		}
	}

	IEnumerator upgradeOff() {
		yield return new WaitForSeconds(2f);
		Util.hideGo(ani.gameObject);
	}

	/**
		Init for working as popup or not
	*/
	void doAnythingElse() {
		// All three buttons are hidden first and then shown per mode. As a popup, the player's own
		// account gets background, replace and close, and another account gets background and
		// close. Embedded, the own account gets replace and another account gets close.
		Util.hideGo(m_GoBGPopup);
		Util.hideGo(m_GoReplace);
		Util.hideGo(m_GoClose);
		if (workingAsPopup) {

			Util.showGo(m_GoBGPopup);

			if (isMe) {
				Util.showGo(m_GoReplace);
				Util.showGo(m_GoClose);
			} else {
				Util.showGo(m_GoClose);
			}
			// Only the popup mode plays the TweenPopup show animation; the embedded screen appears
			// without it.
			gameObject.GetComponent<TweenPopup>().onShow(null, null);
		} else {
			if (isMe) {
				Util.showGo(m_GoReplace);
			} else {
				Util.showGo(m_GoClose);
			}
		}
	}



	/// <summary>
	/// Receives the tab id boxed as object from TabScript, initData, Update or the tab buttons. A
	/// blocked tab returns before idTabNow changes and sets SwipeDetector.checkNext to false, so
	/// the current tab stays selected.
	/// </summary>
	public void tabOnClick(object data) {
		int tabId = (int)data;
		if (tabId == idTabNow) {
			return;
		}
		#region HERO_CHECK_FONTEND
		// The gem, kungfu, cophu and horse tabs each need the account level to reach an XConstant
		// threshold, and the toast names the required level.
		if (tabId == TAB_GEM && UserModel.getInstance().baseInfo.level < XConstant.UNLOCK_GEM_LV) {
			Toast.show("Bạn cần đạt cấp độ " + XConstant.UNLOCK_GEM_LV, 1.5f);
			SwipeDetector.checkNext = false;
			return;
		}

		if (tabId == TAB_KUNGFU && UserModel.getInstance().baseInfo.level < XConstant.UNLOCK_KUNGFU_LV) {
			SwipeDetector.checkNext = false;
			Toast.show("Bạn cần đạt cấp độ " + XConstant.UNLOCK_KUNGFU_LV, 1.5f);
			return;
		}

		if (tabId == TAB_COPHU && UserModel.getInstance().baseInfo.level < XConstant.UNLOCK_COPHU_LV) {
			SwipeDetector.checkNext = false;
			Toast.show("Bạn cần đạt cấp độ " + XConstant.UNLOCK_COPHU_LV, 1.5f);
			return;
		}

		if (tabId == TAB_NGUA && UserModel.getInstance().baseInfo.level < XConstant.UNLOCK_NGUA_LV) {
			SwipeDetector.checkNext = false;
			Toast.show("Bạn cần đạt cấp độ " + XConstant.UNLOCK_NGUA_LV, 1.5f);
			return;
		}
		// Unlike the level gates, this one depends on the hero on screen: heroNow.star must be at
		// least 5.
		if (tabId == TAB_EVIL && heroNow.star < 5) {
			SwipeDetector.checkNext = false;
			Toast.show(" Tướng chưa ma hóa. Nâng cấp tướng lên 5 sao để ma hóa!", 1.5f);
			return;
		}
		#endregion

		SwipeDetector.checkNext = true;
		// Finds the tab's swipe position. For a tab missing from lstIdTab, such as TAB_SACRIFICE,
		// the previous position is kept, so the swipe index stays on the last listed tab.
		for (int i = 0; i < lstIdTab.Length; i++) {
			if (lstIdTab[i] == tabId) {
				tabIndexListDragNow = i;
			}
		}

		SwipeDetector.maxTab = lstIdTab.Length;
		SwipeDetector.idTab = tabIndexListDragNow;
		// Making tabIndexListNow equal the drag position stops Update from treating this change as
		// a new swipe.
		tabIndexListNow = tabIndexListDragNow;


		idTabNow = tabId;	
		
		foreach (Transform item in m_TfTabGroup) {
			TabScript tabScript = item.GetComponent<TabScript>();
			tabScript.turnOff();
			if (tabScript.tabId == idTabNow) {
				tabScript.turnOn();
			}
		}

		// Sacrifice status is fetched only for the own account and only when no cached status
		// exists or the cache has expired; the reply arrives as HUYET_TE_STATUS.
		if (tabId == TAB_SACRIFICE && isMe) {
			if (UserModel.User.miniHuyetTe == null || UserModel.User.miniHuyetTe.expiredTimeCache()) {
				GGHttpRequest.Http.getHuyetteStatus();
			}
		}

		fillHE();
	}

	/// <summary>
	/// Button handlers pass a command string: "replace" opens the hero picker for a swap, and the
	/// quick commands act on heroNow through the server.
	/// </summary>
	public void onBtnClick(string type) {
		if (type.Equals("replace")) {
			doEquipHero(TYPE_REPLACE);
		} else if (type.Equals("quickUpgradeItem")) {
			GGHttpRequest.getInstance().HeroItemUpgradeQuick(heroNow.id);
		} else if (type.Equals("quickEquipItem")) {
			doQuickEquip();
		}
	}

	/// <summary>
	/// Maps the open tab to the category number the server expects: item 1, gem 2, kungfu 3, cophu
	/// 4. Any other tab sends nothing. The reply is handled under QUICK_EQUIP_HERO.
	/// </summary>
	private void doQuickEquip() {
		Debug.Log("------ Quick equip hero: " + heroNow.id);
		if (idTabNow == TAB_ITEM) {
			GGHttpRequest.Http.quickHeroEquip(heroNow.id, 1);
		} else if (idTabNow == TAB_GEM) {
			GGHttpRequest.Http.quickHeroEquip(heroNow.id, 2);
		} else if (idTabNow == TAB_COPHU) {
			GGHttpRequest.Http.quickHeroEquip(heroNow.id, 4);
		} else if (idTabNow == TAB_KUNGFU) {
			GGHttpRequest.Http.quickHeroEquip(heroNow.id, 3);
		}
	}

	/// <summary>
	/// Plans gem placements locally into m_ListItemEquip. The unlocked slot count is the number of
	/// LEVEL_UNLOCK_GEM thresholds at or below the account level; with thresholds 10, 20 and 30 and
	/// level 25 it is 2. Empty slots are filled first; only when none are empty are stronger gems
	/// swapped in.
	/// </summary>
	private void quickEquipGem() {
		// number slot gem avail to equip base on hero level
		int heroLevel = UserModel.getInstance().baseInfo.level;
		int numSlotGemAvail = 0;
		for (int i=0; i<XConstant.LEVEL_UNLOCK_GEM.Length; i++) {
			if (heroLevel >= XConstant.LEVEL_UNLOCK_GEM[i]) {
				numSlotGemAvail++;
			}
		}
		Debug.Log("----------- Num slot gem can equip:"+numSlotGemAvail);
		if (numSlotGemAvail <= 0) {
			Toast.show("Chưa đủ cấp độ để trang bị ngọc", 1.5f);
			return;
		}

		List<int> lstGemSlotAvail = new List<int>();
		List<ItemEquipInfo> lstEquipGem = new List<ItemEquipInfo>();
		for (int i=0; i<numSlotGemAvail; i++) {
			// heroNow.listGems needs an entry for each unlocked slot. A gem id of zero or below
			// marks an empty slot.
			GemModel emptyGem = heroNow.listGems[i];
			if (emptyGem.id <= 0) {
				lstGemSlotAvail.Add(i);
			} else {
				lstEquipGem.Add(new ItemEquipInfo(i, emptyGem.id));
			}
		}

		List<ItemEquipInfo> lstItemQuickEquip = new List<ItemEquipInfo>();
		if (lstGemSlotAvail.Count > 0) {
			lstItemQuickEquip = getListQuickEquipGem(heroNow.id, lstGemSlotAvail);
		} else {
			lstItemQuickEquip = getListGemMorePowerful(heroNow.id, lstEquipGem);
		}
		foreach (ItemEquipInfo info in lstItemQuickEquip) {
			GemModel gem = UserModel.getInstance().getGem(info.m_ItemId);
			string log = info.m_HeroId + " - gem level :"+gem.level+ " at slot "+info.m_SlotIndex;
			Debug.Log(log);
		}
		// idItem -1 tells the equip reply there is no single item; the planned batch goes to
		// m_ListItemEquip instead.
		if (lstItemQuickEquip.Count > 0) {
			itemEquipInfo.idHero = heroNow.id;
			itemEquipInfo.creatorType = Creator.GEM;
			itemEquipInfo.idItem = -1;
			m_ListItemEquip = lstItemQuickEquip;
		} else {
			Toast.show("Tướng đã mang ngọc mạnh nhất", 1.5f);
		}
	}

	/// <summary>
	/// Plans item placements with a budget of two slots per pointType (0 weapon, 1 accessory, 2
	/// clothes), reduced by the items already worn in unlocked slots. When every unlocked slot is
	/// full, each category is upgraded in place. Otherwise empty slots are filled category by
	/// category, and any shortfall passes to the next category.
	/// </summary>
	private void quickEquipItem() {
		// get num slot can equuip base on level
		int heroLevel = UserModel.getInstance().baseInfo.level;
		int numSlotItemAvail = 0;
		for (int i=0; i<XConstant.LEVEL_UNLOCK_ITEM.Length; i++) {
			if (heroLevel >= XConstant.LEVEL_UNLOCK_ITEM[i]) {
				numSlotItemAvail++;
			}
		}
		Debug.Log("----------- Num slot item can equip:"+numSlotItemAvail);


		// tmp num item equip of each type: dao-thuong, giap-noi ,quan-phu
		int weapNumSlot = 2;
		int cloNumSlot = 2;
		int accNumSlot = 2;
		List<int> lstSlotIdxEmptyItem = new List<int>();
		int countNumItemEquip = 0;
		for (int i=0; i<numSlotItemAvail; i++) {
			ItemModel currentEquipItem = heroNow.listItems[i];		
			if (currentEquipItem.id > 0) {
				if (currentEquipItem.pointType == 0) {
					weapNumSlot--;
				} else if (currentEquipItem.pointType == 1) {
					accNumSlot--;
				} else if (currentEquipItem.pointType == 2) {
					cloNumSlot--;
				}
				countNumItemEquip++;
			} else {
				lstSlotIdxEmptyItem.Add(i);
			}
		}
		
		List<ItemEquipInfo> lstItemQuickEquip = new List<ItemEquipInfo>();
		// Every unlocked slot holds an item, so only swaps for stronger items of the same category
		// are possible; each category's current slots are collected separately.
		if (countNumItemEquip == numSlotItemAvail) {			
			List<ItemEquipInfo> lstEquipWeap = new List<ItemEquipInfo>();
			List<ItemEquipInfo> lstEquipAcc = new List<ItemEquipInfo>();
			List<ItemEquipInfo> lstEquipClo = new List<ItemEquipInfo>();
			for (int i=0; i<numSlotItemAvail; i++) {
				ItemModel currentEquipItem = heroNow.listItems[i];
				if (currentEquipItem.id > 0) {
					if (currentEquipItem.pointType == 0) {
						lstEquipWeap.Add(new ItemEquipInfo(i, currentEquipItem.id));
					} else if (currentEquipItem.pointType == 1) {
						lstEquipAcc.Add(new ItemEquipInfo(i, currentEquipItem.id));
					} else if (currentEquipItem.pointType == 2) {
						lstEquipClo.Add(new ItemEquipInfo(i, currentEquipItem.id));
					}
				}
			}

			List<ItemEquipInfo> tmpWeap = getListItemMorePowerful(heroNow.id, lstEquipWeap, 0);
			if (tmpWeap != null) {
				lstItemQuickEquip.AddRange(tmpWeap);
			}
			List<ItemEquipInfo> tmpAcc = getListItemMorePowerful(heroNow.id, lstEquipAcc, 1);
			if (tmpAcc != null) {
				lstItemQuickEquip.AddRange(tmpAcc);
			}
			List<ItemEquipInfo> tmpClo = getListItemMorePowerful(heroNow.id, lstEquipClo, 2);
			if (tmpClo != null) {
				lstItemQuickEquip.AddRange(tmpClo);
			}
		} else {
			// The empty-slot list is consumed from the front by each call, and lstItemQuickEquip
			// is passed as the ignore list so no item is planned twice. For example, with 1 weapon
			// budget, no spare weapon and one spare accessory, the accessory budget rises by 1 and
			// that accessory takes the empty slot.
			List<ItemEquipInfo> actualWeap = getListQuickEquipItem(heroNow.id, weapNumSlot, 0, lstSlotIdxEmptyItem, lstItemQuickEquip);
			if (actualWeap.Count < weapNumSlot) {
				// tron qua tren than
				int missWeap = weapNumSlot - actualWeap.Count;
				accNumSlot += missWeap;
			}
			lstItemQuickEquip.AddRange(actualWeap);

			List<ItemEquipInfo> actualAcc = getListQuickEquipItem(heroNow.id, accNumSlot, 1, lstSlotIdxEmptyItem, lstItemQuickEquip);
			if (actualAcc.Count < accNumSlot) {
				int missAcc = accNumSlot - actualAcc.Count;
				cloNumSlot += missAcc;
			}
			lstItemQuickEquip.AddRange(actualAcc);

			List<ItemEquipInfo> actualClo = getListQuickEquipItem(heroNow.id, cloNumSlot, 2, lstSlotIdxEmptyItem, lstItemQuickEquip);
			lstItemQuickEquip.AddRange(actualClo);

			// Slots still left after clothes are offered back to weapons, reusing weapNumSlot for
			// that remainder.
			if (actualClo.Count < cloNumSlot) {
				weapNumSlot = cloNumSlot - actualClo.Count;
				List<ItemEquipInfo> tmpWeapActual = getListQuickEquipItem(heroNow.id, weapNumSlot, 0, lstSlotIdxEmptyItem, lstItemQuickEquip);
				lstItemQuickEquip.AddRange(tmpWeapActual);
			}
		}


		if (lstItemQuickEquip.Count > 0) {
			itemEquipInfo.idHero = heroNow.id;
			itemEquipInfo.creatorType = Creator.ITEM;
			itemEquipInfo.idItem = -1;
			m_ListItemEquip = lstItemQuickEquip;
		} else {
			Toast.show("Tướng đã mang các trang bị mạnh nhất", 1.5f);
		}
	}

	/// <summary>
	/// Uses only gems with no owner, sorted by level from high to low and paired with empty slots
	/// in order. Free gems at levels 5, 3 and 1 with slots [2, 4] give level 5 to slot 2 and level
	/// 3 to slot 4. The count is the smaller of the two lists.
	/// </summary>
	List<ItemEquipInfo> getListQuickEquipGem(int heroId, List<int> lstAvailSlotIdx) {
		List<GemModel> lstAvailGem = new List<GemModel>();
		foreach(KeyValuePair<int, GemModel> pair in UserModel.User.dataGem) {
			GemModel gem = pair.Value;
			if (gem.idHero > 0) {
				continue;
			}
			lstAvailGem.Add(gem);
		}
		Debug.Log("----------- num gem avail: "+lstAvailGem.Count);
		lstAvailGem.Sort(dlgSortGemBigToSmall);
		int actualSlotAvail = lstAvailGem.Count;
		if (actualSlotAvail > lstAvailSlotIdx.Count) {
			actualSlotAvail = lstAvailSlotIdx.Count;
		}
		List<ItemEquipInfo> lstReturn = new List<ItemEquipInfo>();
		for (int i=0; i<actualSlotAvail; i++) {
			int gemId = lstAvailGem[i].id;
			int slotIdx = lstAvailSlotIdx[i];

			lstReturn.Add(new ItemEquipInfo(heroId, slotIdx, gemId));
		}
		return lstReturn;
	}

	/// <summary>
	/// Returns null when nothing is equipped or when fewer candidates exist than equipped gems.
	/// Candidates are free gems plus those on this hero, and the top N by level, where N is the
	/// equipped count, define the ideal set.
	/// </summary>
	List<ItemEquipInfo> getListGemMorePowerful(int heroId, List<ItemEquipInfo> lstEquipGem) {
		if (lstEquipGem.Count == 0) {
			return null;
		}
		List<GemModel> lstAvailGem = new List<GemModel>();
		foreach(KeyValuePair<int, GemModel> pair in UserModel.User.dataGem) {
			GemModel gem = pair.Value;
			// ignore item equip to current hero
			if (gem.idHero > 0 && gem.idHero != heroId) {
				continue;
			}
			lstAvailGem.Add(gem);
		}
		Debug.Log("----------- num gem avail: "+lstAvailGem.Count);
		lstAvailGem.Sort(dlgSortGemBigToSmall);
		if (lstAvailGem.Count < lstEquipGem.Count) {
			return null;
		}

		// get first-n item big to small, remove element not found
		List<GemModel> lstBigItem = lstAvailGem.GetRange(0, lstEquipGem.Count);
		// Equipped entries whose gem is not in the top N get the marker -99. These entries belong
		// to the caller's list, so the marks and the later reassignments are written back into it.
		for (int i=lstEquipGem.Count-1; i>=0; i--) {
			bool isEqualItem = false;
			foreach (GemModel itemBig in lstBigItem) {
				if (itemBig.id == lstEquipGem[i].m_ItemId) {
					isEqualItem = true;
					break;
				}
			}
			if (!isEqualItem) {
				lstEquipGem[i].m_ItemId = -99;
			}
		}
		// find item to add
		List<ItemEquipInfo> lstReturn = new List<ItemEquipInfo>();		
		// Each top gem not yet worn takes the first slot marked -99. For example, with slot 0
		// holding A (level 4) and slot 1 holding B (level 2), and candidates A, C (3) and B, the
		// top two are A and C; slot 1 is marked and receives C.
		foreach (GemModel itemBig in lstBigItem) {
			// find item not equip
			bool isExistEquip = false;
			foreach (ItemEquipInfo item in lstEquipGem) {
				if (item.m_ItemId == itemBig.id) {
					isExistEquip = true;
					break;
				}
			}

			if (!isExistEquip) {
				foreach (ItemEquipInfo item in lstEquipGem) {
					if (item.m_ItemId == -99) {
						item.m_ItemId = itemBig.id;
						lstReturn.Add(new ItemEquipInfo(heroId, item.m_SlotIndex, itemBig.id));
						break;
					}
				}
			}
		}
		return lstReturn;
	}

	/**
		Using for get list slot can equip 
	*/
	List<ItemEquipInfo> getListQuickEquipItem(int heroId, int numItemNeedEquip, int itemCategory, List<int> lstAvailSlotIdx, List<ItemEquipInfo> lstItemIgnore) {
		List<ItemModel> lstAvailItem = new List<ItemModel>();
		foreach(KeyValuePair<int, ItemModel> pair in UserModel.User.dataItem) {
			ItemModel item = pair.Value;
			// ignore item equiped
			if (item.idHero > 0) {
				continue;
			}
			if (item.pointType != itemCategory) {
				continue;
			}
			bool isIgnore = false;
			for (int i=0; i<lstItemIgnore.Count; i++) {
				if (lstItemIgnore[i].m_ItemId == item.id) {
					isIgnore = true;
					break;
				}
			}
			if (isIgnore) {
				continue;
			}
			lstAvailItem.Add(item);
		} 
		lstAvailItem.Sort(dlgSortItemBigToSmall);
		if (numItemNeedEquip > lstAvailItem.Count) {
			numItemNeedEquip = lstAvailItem.Count;
		}
		if (numItemNeedEquip > lstAvailSlotIdx.Count) {
			numItemNeedEquip = lstAvailSlotIdx.Count;
		}
		List<ItemEquipInfo> lstReturn = new List<ItemEquipInfo>();
		for (int i=0; i<numItemNeedEquip; i++) {
			int itemId = lstAvailItem[i].id;
			int slotIdx = lstAvailSlotIdx[0];
			lstAvailSlotIdx.RemoveAt(0);

			lstReturn.Add(new ItemEquipInfo(heroId, slotIdx, itemId));
		}
		return lstReturn;
	}

	/**
		Check item current equip, and find output list more powerful
	*/
	List<ItemEquipInfo> getListItemMorePowerful(int heroId, List<ItemEquipInfo> lstEquipItem, int itemCategory) {
		if (lstEquipItem.Count == 0) {
			return null;
		}
		List<ItemModel> lstAvailItem = new List<ItemModel>();
		foreach(KeyValuePair<int, ItemModel> pair in UserModel.User.dataItem) {
			ItemModel item = pair.Value;
			// ignore item equip to current hero
			if (item.idHero > 0 && item.idHero != heroId) {
				continue;
			}
			if (item.pointType != itemCategory) {
				continue;
			}
			lstAvailItem.Add(item);
		} 
		Debug.Log("----------- num item avail: "+lstAvailItem.Count);
		lstAvailItem.Sort(dlgSortItemBigToSmall);
		if (lstAvailItem.Count < lstEquipItem.Count) {
			return null;
		}

		// get first-n item big to small, remove element not found
		List<ItemModel> lstBigItem = lstAvailItem.GetRange(0, lstEquipItem.Count);
		for (int i=lstEquipItem.Count-1; i>=0; i--) {
			bool isEqualItem = false;
			foreach (ItemModel itemBig in lstBigItem) {
				if (itemBig.id == lstEquipItem[i].m_ItemId) {
					isEqualItem = true;
					break;
				}
			}
			if (!isEqualItem) {
				lstEquipItem[i].m_ItemId = -99;
			}
		}
		// find item to add
		List<ItemEquipInfo> lstReturn = new List<ItemEquipInfo>();		
		foreach (ItemModel itemBig in lstBigItem) {
			// find item not equip
			bool isExistEquip = false;
			foreach (ItemEquipInfo item in lstEquipItem) {
				if (item.m_ItemId == itemBig.id) {
					isExistEquip = true;
					break;
				}
			}

			if (!isExistEquip) {
				foreach (ItemEquipInfo item in lstEquipItem) {
					if (item.m_ItemId == -99) {
						item.m_ItemId = itemBig.id;
						lstReturn.Add(new ItemEquipInfo(heroId, item.m_SlotIndex, itemBig.id));
						break;
					}
				}
			}
		}
		return lstReturn;
	}

	/// <summary>
	/// Orders items from strongest to weakest: higher quality first, and for equal quality the
	/// higher point. Quality 3 beats quality 2 whatever the points; at equal quality, 120 points
	/// beats 80.
	/// </summary>
	int dlgSortItemBigToSmall(ItemModel i1, ItemModel i2) {
		// sort quality first
		if (i1.quality != i2.quality) {
			return  i1.quality.CompareTo(i2.quality) * -1;
		} else if (i1.quality == i2.quality) {
			return i1.point.CompareTo(i2.point) * -1;
		}
		return 0;
	}
	/// <summary>
	/// Orders gems by level from highest to lowest.
	/// </summary>
	int dlgSortGemBigToSmall(GemModel g1, GemModel g2) {
		return  g1.level.CompareTo(g2.level) * -1;
	}

	/// <summary>
	/// Only the own account can equip. If the hero list is not loaded yet, it is requested and the
	/// HERO_LIST reply opens the same picker that is otherwise opened directly here.
	/// </summary>
	private void doEquipHero(int type) {
		if (!isMe) {
			return;
		}
		heroEquipInfo.type = type;
		if (!UserModel.User.getAllHero) {
			GGHttpRequest.Http.getHeroList();
		} else {
			List<int> lstIgnore = PopupListHeroScript.getListIgnoreHero(userNow);
			PopupListHeroScript.showYourSelf(lstIgnore, onHeroCellClickCallback);
		}
	}

	/// <summary>
	/// Picking the hero already shown is ignored unless the current id is 0. Otherwise heroNow is
	/// looked up in userNow and a full-info request follows; fillHE runs when HERO_FULL_INFO
	/// arrives.
	/// </summary>
	private void onHEInfoCallback(object data) {
		int idHero = (int)data;
		if (heroNow.id != 0 && heroNow.id == idHero) {			
			return;
		}
		
		heroNow = userNow.getHero(idHero);
		heroNow.getFullInfo();
	}

	/// <summary>
	/// Target and slot number are reset before each branch, so only the chosen type's values are
	/// sent. The request goes out only when the picked hero id is positive and a slot number was
	/// found.
	/// </summary>
	private void onHeroCellClickCallback(object data) {		
		int idHero = ((HeroModel)data).id;		
		heroEquipInfo.idTarget = -1;
		heroEquipInfo.slotNumber = -1;

		if (heroEquipInfo.type == TYPE_ADD) {
			// For an add, the slot number comes from the user's active slot, and the third
			// argument to heroEquip is that slot number.
			heroEquipInfo.slotNumber = userNow.getActiveSlot();
			if (heroEquipInfo.type != -1 && 
				heroEquipInfo.slotNumber != -1 && 
				idHero > 0) {

				GGHttpRequest.Http.heroEquip( heroEquipInfo.type, idHero, heroEquipInfo.slotNumber );
			}
		} else if (heroEquipInfo.type == TYPE_REPLACE) {
			// For a replace, the swap takes heroNow's slot and position, and the third argument to
			// heroEquip is the id of the hero being replaced.
			heroEquipInfo.idTarget = heroNow.id;
			heroEquipInfo.slotNumber = heroNow.slotNumber;
			heroEquipInfo.slotIndex = heroNow.number;

			if (heroEquipInfo.type != -1 && 
				heroEquipInfo.slotNumber != -1 && 
				idHero > 0) {

				GGHttpRequest.Http.heroEquip(heroEquipInfo.type, idHero, heroEquipInfo.idTarget);
			}
		}
	}

	private void onItemEquipCallback(object data) {
		
	}

	/// <summary>
	/// Compares the exp still missing for the next level with the exp that three item-use entries
	/// can give, weighted 100, 1000 and 5000 per unit. For example, needing 2500 with two of the
	/// 1000 entries and one of the 100 entries gives 2100 and returns false; one more 1000 entry
	/// makes it true. A hero already past the reference exp also returns true.
	/// </summary>
	private bool checkNoteLvl(long exp_hero, int lvlHero){
		bool isNotify = false;
		float exp_refer = UserModel.getExpHero(lvlHero);
		ItemUseModel itemHero100 = UserModel.getInstance().getItemUse(46);
		ItemUseModel itemHero1000 = UserModel.getInstance().getItemUse(47);
		ItemUseModel itemHero5000 = UserModel.getInstance().getItemUse(48);
		long expHave = itemHero100.count * 100 + itemHero1000.count * 1000 + itemHero5000.count * 5000;
		long expUpgrade = (long)exp_refer - exp_hero;
		if(expHave>=expUpgrade){
			isNotify = true;
		}
		return isNotify;

	}
	/// <summary>
	/// Redraws every panel for heroNow and the open tab. It also requests stone status when needed,
	/// so a STONE_SLOT_STATUS reply can follow and redraw the stone parts again.
	/// </summary>
	private void fillHE() {
		if (heroNow != null) {
			if (heroNow.id <= 0) {
				return;
			}

			Debug.Log("SKIN COUNT: "+heroNow.lstSkin.Count);
			if (heroNow.lstSkin.Count > 0) {
				Util.showGo(obj_TrangPhuc);
			} else {
				Util.hideGo(obj_TrangPhuc);
			}

			m_Exp_Level.fillData(heroNow.exp_hero, heroNow.level_hero, heroNow.id);
			m_lvl_current = heroNow.level_hero;
			// starRefer is the soul amount GGDataBase gives for the hero's current star. The star
			// note shows only when the owned soul reaches it and the hero is below 5 stars.
			int starRefer = GGDataBase.getInstanse().getStar(heroNow.star);

			int soulHave = userNow.getHeroSoul(heroNow.resKey).soul;

			m_Exp_Level.fillDataStar(starRefer, soulHave, heroNow.id);
			if (soulHave >= starRefer) {
				m_isSaoUpgrade = true;
			} else {
				m_isSaoUpgrade = false;
			}
			if (m_isSaoUpgrade) {
				if (heroNow.star >= 5) {
					Util.hideGo(m_NoteSao);
				} else {
					Util.showGo(m_NoteSao);
				}
			} else {
				Util.hideGo(m_NoteSao);
			}

			m_isLvlUpgrade = checkNoteLvl(heroNow.exp_hero, heroNow.level_hero);
			if (m_isLvlUpgrade) {
				Util.showGo(m_NoteLvl);
			} else {
				Util.hideGo(m_NoteLvl);
			}
			// A pending needUpdateStone flag empties every battle hero's stone list, so each of
			// them requests fresh status when next shown.
			if (UserModel.getInstance().needUpdateStone) {
				List<HeroModel> lstHero = UserModel.User.getHeroBattle(true);
				for (int i = 0; i < lstHero.Count; i++) {
					HeroModel hero = lstHero[i];
					hero.listStone.Clear();
				}
				UserModel.getInstance().needUpdateStone = false;
			}
			// Stone status is fetched when none is cached or the hero is flagged; otherwise the
			// cached lstStatusStone is used below.
			if (heroNow.listStone.Count <= 0 || heroNow.isUpdateStone) {
				GGHttpRequest.getInstance().getStoneHeroStatus(heroNow.id);
			} else {
				
			}

			// Counts stones whose status is neither 0 nor 1 and lights their animation. Exactly
			// four such stones enable m_btn_Ghep; otherwise m_btn_Ghep_hv shows. Statuses [2, 2,
			// 2, 1] give 3, so the button stays disabled.
			m_isUpgrade = false;
			int flag = 0;
			for (int i = 0; i < heroNow.lstStatusStone.Count; i ++) {
				if (heroNow.lstStatusStone[i] == 1 || heroNow.lstStatusStone[i] == 0) {
					Util.hideGo(lstAnim[i]);
				} else {
					flag++;
					Util.showGo(lstAnim[i]);
				}
			}
			if (flag == 4) {
				m_isUpgrade = true;
			} else {
				m_isUpgrade = false;
			}
			if (m_isUpgrade) {
				Util.showGo(m_btn_Ghep);
				Util.hideGo(m_btn_Ghep_hv);
			} else {
				Util.showGo(m_btn_Ghep_hv);
				Util.hideGo(m_btn_Ghep);
			}
			m_HEIdol.fillData(heroNow, heroNow.level_hero, heroNow.stone_level, heroNow.name ,heroNow.classType);
			m_HECard.fillData(heroNow, userNow.baseInfo.level);
			m_HEParam.fillParams(heroNow, userNow.baseInfo.level);
			m_HEParamHero.fillParams(heroNow, userNow.baseInfo.level);


			// Quick actions appear only on the item, kungfu, cophu and gem tabs, and quick upgrade
			// only on the item tab; the stone animation is hidden on these tabs.
			if (idTabNow == TAB_ITEM || idTabNow == TAB_KUNGFU || idTabNow == TAB_COPHU || idTabNow == TAB_GEM) {
				ani.gameObject.SetActive(false);
				
				Util.showGo(m_GoGroupItemQuickAction);
				if (idTabNow == TAB_ITEM) {
					Util.showGo(m_GoBtnQuickEquip);
					Util.showGo(m_GoBtnQuickUpgrade);
				} else {
					Util.showGo(m_GoBtnQuickEquip);
					Util.hideGo(m_GoBtnQuickUpgrade);
				}
			} else {
				Util.hideGo(m_GoGroupItemQuickAction);
			}
			// TAB_TUONG shows the hero-side widgets, TAB_NGUA swaps the card for the horse panel
			// and hides the level and action widgets, and every other tab uses the item layout.
			if (idTabNow == TAB_TUONG) {
				Util.showGo(m_HECard.gameObject);
				Util.hideGo(m_Actions);
				Util.showGo(m_Actions_Hero);
				Util.showGo(m_Exp_Level_Hero);
				Util.showGo(m_Param_Hero);
				Util.hideGo(m_Param);
				Util.hideGo(m_HEHorse.gameObject);
				Util.showGo(m_LevelTuong);
			} else if (idTabNow == TAB_NGUA) {
				Util.hideGo(m_HECard.gameObject);
				Util.showGo(m_HEHorse.gameObject);
				Util.hideGo(m_LevelTuong);
				Util.hideGo(m_Actions);
				Util.hideGo(m_Actions_Hero);
				Util.hideGo(m_Exp_Level_Hero);
				Util.showGo(m_Param);
				Util.hideGo(m_Param_Hero);
			} else {
				Util.showGo(m_HECard.gameObject);
				Util.hideGo(m_HEHorse.gameObject);
				Util.showGo(m_Actions);
				Util.hideGo(m_Actions_Hero);
				Util.hideGo(m_Exp_Level_Hero);
				Util.showGo(m_Param);
				Util.hideGo(m_Param_Hero);
				Util.showGo(m_LevelTuong);
			}
			m_HESlotEquip.fillData(heroNow, idTabNow, userNow.baseInfo.level);
			m_HESacrifice.fillData(userNow, idTabNow);
			m_HEMahoa.fillData(heroNow, idTabNow);
			m_HEHorse.fillData(heroNow);
		}
	}

	/// <summary>
	/// Dispatches server replies by event id. Most payloads are a CommonVector whose aLong list is
	/// read by position, and hero replies are PbHero. The base handler runs first.
	/// </summary>
	public override void ProcessKEvent (int eventId, byte[] data)
	{		
		base.ProcessKEvent (eventId, data);
		if (eventId == XConstant.HERO_ITEM_UPGRADE_QUICK) {
			AudioClip effSound =
				Resources.Load<AudioClip>("Sounds/effect/slash");
			GGSoundManager.Sound.playSFX(effSound,false);
			CommonVector commonVector = GGHttpRequest.parse<CommonVector>(data);
			Debug.Log("------ process upgrade quick");

			// The layout is the silver total followed by item id and new level pairs. [5000, 11,
			// 3, 12, 4] sets silver to 5000, item 11 to level 3 and item 12 to level 4. A trailing
			// unpaired value is dropped by the integer halving.
			List<long> result = commonVector.aLong;
			long silover = result[0];
			UserModel.User.baseInfo.silver = silover;
			List<int> lstIdUpgraded = new List<int>();
			for (int i=0, n=((result.Count-1)/2); i<n ; i++) {
				int itemId = (int)result[1 + 2*i + 0];
				int itemLevel = (int)result[1 + 2*i + 1];

				ItemModel item = UserModel.getInstance().getItem(itemId);
				if (item != null) {
					int previousLevel = item.level;
					item.level = itemLevel;
					item.silver = GGDataBase.getInstanse().getSilverUpgradeItem(item.pointType, item.quality, item.level);
					// Points grow by ratePoint for each gained level, and upgrade cost is
					// recomputed for the new level; a worn item flags its hero for refresh.
					item.point += item.ratePoint * (item.level - previousLevel);
					if (item.idHero > 0) {
						UserModel.getInstance().getHero(item.idHero).needUpdate = true;
					}
				}
				lstIdUpgraded.Add(itemId);
			}

			// Upgrading no items counts as a failure and shows a toast instead of the upgrade
			// effect.
			if (lstIdUpgraded.Count > 0) {
				m_HESlotEquip.showUpgradedEffect(lstIdUpgraded);
			} else {
				Toast.show("Không đủ bạc để nâng cấp", 1.5f);
			}
			heroNow.getFullInfo();
		} else if (eventId == XConstant.FIND_STONE_SOUL_BY_MAP) {
			 // The payload is triples of map id, mission id and status, so its length should be a
			 // multiple of three. The two map-search events differ only in the number passed to
			 // PopupMapByStone.showYourSelf.
			 CommonVector commonVector = GGHttpRequest.parse<CommonVector>(data);
			List<MapByStoneModel> lstMap = new List<MapByStoneModel>();
			Debug.Log("COUNT MAP: "+commonVector.aLong.Count);
			for (int i = 0; i < commonVector.aLong.Count; i += 3) {
				int mapId = (int) commonVector.aLong[i];
				int missionId = (int)commonVector.aLong[i + 1];
				int status = (int)commonVector.aLong[i + 2];
				MapByStoneModel model = new MapByStoneModel();
				model.mapId = mapId;
				model.missionId = missionId;
				model.status = status;
				lstMap.Add(model);
			}
			// A current map id of zero or below is replaced with 1 before the map popup opens.
			if (UserModel.User.mapNow.idMap <= 0) {
				UserModel.User.mapNow.idMap = 1;
			}
			PopupMapByStone.showYourSelf(lstMap, heroNow.id, 16, new OnPublicDataCallback(data1 => {

			}));
		} else if (eventId == XConstant.FIND_MATERIAL_BY_MAP) {
			 CommonVector commonVector = GGHttpRequest.parse<CommonVector>(data);
			List<MapByStoneModel> lstMap = new List<MapByStoneModel>();
			Debug.Log("COUNT MAP: "+commonVector.aLong.Count);
			for (int i = 0; i < commonVector.aLong.Count; i += 3) {
				int mapId = (int) commonVector.aLong[i];
				int missionId = (int)commonVector.aLong[i + 1];
				int status = (int)commonVector.aLong[i + 2];
				MapByStoneModel model = new MapByStoneModel();
				model.mapId = mapId;
				model.missionId = missionId;
				model.status = status;
				lstMap.Add(model);
			}
			if (UserModel.User.mapNow.idMap <= 0) {
				UserModel.User.mapNow.idMap = 1;
			}
			PopupMapByStone.showYourSelf(lstMap, heroNow.id, 1, new OnPublicDataCallback(data1 => {

			}));
		} else if (eventId == XConstant.HERO_FULL_INFO) {
			fillHE();
		
		} else if (eventId == XConstant.STONE_SLOT_STATUS) {
			 // The payload is stone triples followed by one trailing value used as every stone's
			 // level. With 13 values, indices 0 to 11 hold four triples and index 12 is the level.
			 // The stone list and the status list are rebuilt together, so their indices match
			 // lstAnim.
			 CommonVector commonVector = GGHttpRequest.parse<CommonVector>(data);	
			heroNow.listStone.Clear();
			int tmpIndex = commonVector.aLong.Count - 1;
			heroNow.lstStatusStone.Clear();
			for (int i = 0; i < commonVector.aLong.Count - 1; i += 3) {
				StoneModel stoneModel = new StoneModel();
				stoneModel.level = (int)commonVector.aLong[tmpIndex];
				stoneModel.id = (int)commonVector.aLong[i + 1];
				stoneModel.resKey = (int)commonVector.aLong[i + 1];
				stoneModel.creatorType = Creator.STONE;
				heroNow.listStone.Add(stoneModel);
				heroNow.lstStatusStone.Add((int)commonVector.aLong[i + 2]);
			}
			m_isUpgrade = false;
			int flag = 0;
			for (int i = 0; i < heroNow.lstStatusStone.Count; i ++) {
				if (heroNow.lstStatusStone[i] == 1 || heroNow.lstStatusStone[i] == 0) {
					Util.hideGo(lstAnim[i]);
				} else {
					Util.showGo(lstAnim[i]);
					flag++;
				}
			}
			if (flag == 4) {
				m_isUpgrade = true;
			} else {
				m_isUpgrade = false;
			}
			if (m_isUpgrade) {
				Util.showGo(m_btn_Ghep);
				Util.hideGo(m_btn_Ghep_hv);
			} else {
				Util.showGo(m_btn_Ghep_hv);
				Util.hideGo(m_btn_Ghep);
			}
			m_HESlotEquip.fillData(heroNow, idTabNow, userNow.baseInfo.level);
			// Clearing the flag stops fillHE from requesting status again while the stone list is
			// non-empty.
			heroNow.isUpdateStone = false;
		} else if (eventId == XConstant.HERO_UPGRADE_BY_STONE) {
			// The payload is stone triples followed by two trailing values: the stones' level and
			// the hero's new stone_level. Both flags are set so the next fillHE requests fresh
			// stone status for this hero and the others.
			UserModel.getInstance().getAllStone = false;
			CommonVector commonVector = GGHttpRequest.parse<CommonVector>(data);	
			heroNow.listStone.Clear();
			heroNow.isUpdateStone = true;
			UserModel.getInstance().needUpdateStone = true;
			int tmp1 = commonVector.aLong.Count - 2;
			int tmp2 = commonVector.aLong.Count - 1;
			heroNow.lstStatusStone.Clear();
			for (int i = 0; i < commonVector.aLong.Count - 2; i += 3) {
				StoneModel stoneModel = new StoneModel();
				stoneModel.level = (int)commonVector.aLong[tmp1];
				stoneModel.id = (int)commonVector.aLong[i + 1];
				stoneModel.resKey = (int)commonVector.aLong[i + 1];
				stoneModel.creatorType = Creator.STONE;
				heroNow.listStone.Add(stoneModel);
				heroNow.lstStatusStone.Add((int)commonVector.aLong[i + 2]);
			}
			heroNow.stone_level = (int)commonVector.aLong[tmp2] ;
			heroNow.getFullInfo();
			m_HESlotEquip.fillData(heroNow, idTabNow, userNow.baseInfo.level);
			m_HEIdol.fillData(heroNow, heroNow.level_hero, heroNow.stone_level, heroNow.name, heroNow.classType);
			AudioClip effSoundItem =
				Resources.Load<AudioClip>("Sounds/effect/magic_snow");
			GGSoundManager.Sound.playSFX(effSoundItem,false);
			m_HEInfo.fillData(UserModel.getInstance(), heroNow.id);
		} else if (eventId == XConstant.STONE_SOUL_FUSION) {
			// Fusion results are not read here; the hero is flagged and full info is requested, so
			// fillHE refetches the stones.
			heroNow.isUpdateStone = true;
			heroNow.getFullInfo();
		} else if (eventId == XConstant.EQUIP_STONE_TO_SLOT) {
			UserModel.getInstance().getAllStone = false;
			// Uses the same triples-plus-level layout as STONE_SLOT_STATUS, but also flags the
			// hero and the user for a stone refresh.
			CommonVector commonVector = GGHttpRequest.parse<CommonVector>(data);	
			heroNow.listStone.Clear();
			heroNow.isUpdateStone = true;
			UserModel.getInstance().needUpdateStone = true;
			int tmp2 = commonVector.aLong.Count - 1;
			heroNow.lstStatusStone.Clear();
			for (int i = 0; i < commonVector.aLong.Count - 1; i += 3) {
				Debug.Log("ccc" + commonVector.aLong[i]);
			}
			for (int i = 0; i < commonVector.aLong.Count - 1; i += 3) {
				StoneModel stoneModel = new StoneModel();
				stoneModel.level = (int)commonVector.aLong[tmp2];
				stoneModel.id = (int)commonVector.aLong[i + 1];
				stoneModel.resKey = (int)commonVector.aLong[i + 1];
				stoneModel.creatorType = Creator.STONE;
				heroNow.listStone.Add(stoneModel);
				heroNow.lstStatusStone.Add((int)commonVector.aLong[i + 2]);
			}
			heroNow.getFullInfo();

			m_HESlotEquip.fillData(heroNow, idTabNow, userNow.baseInfo.level);
			AudioClip effSoundItem =
				Resources.Load<AudioClip>("Sounds/effect/magic_snow");
			GGSoundManager.Sound.playSFX(effSoundItem,false);
		} else if (eventId == XConstant.USE_EXP_POTION_1) {
			// Both potion replies carry the new level at index 3 and the new exp at index 4, and
			// both are applied the same way.
			CommonVector commonVector = GGHttpRequest.parse<CommonVector>(data);
			int level = (int)commonVector.aLong[3];
			long exp = commonVector.aLong[4];
			Debug.Log("aaaaa"+level+"|"+exp);
			heroNow.exp_hero = exp;
			heroNow.level_hero = level;
			

			heroNow.getFullInfo();
			m_Exp_Level.fillData(heroNow.exp_hero, heroNow.level_hero, heroNow.id);
			m_HEIdol.fillData(heroNow, heroNow.level_hero, heroNow.stone_level, heroNow.name, heroNow.classType);
		} else if (eventId == XConstant.USE_EXP_POTION_10) {
			CommonVector commonVector = GGHttpRequest.parse<CommonVector>(data);
			
			int level = (int)commonVector.aLong[3];
			long exp = commonVector.aLong[4];
			Debug.Log("bbbb"+level+"|"+exp);
			heroNow.exp_hero = exp;
			heroNow.level_hero = level;
			

			heroNow.getFullInfo();
			m_Exp_Level.fillData(heroNow.exp_hero, heroNow.level_hero, heroNow.id);
			m_HEIdol.fillData(heroNow, heroNow.level_hero, heroNow.stone_level, heroNow.name, heroNow.classType);
		} else if (eventId == XConstant.UPGRADE_HERO) {
			// The payload is hero id, star, starOver, starPoint and soul. heroNow's star and the
			// soul for its resKey take the reply's values before the star panel is redrawn.
			CommonVector commonVector = GGHttpRequest.parse<CommonVector>(data);
			int idHeroResult = (int)commonVector.aLong[0];
			int star = (int)commonVector.aLong[1];
			// The model of the hero the answer names is updated as well as heroNow, since the
			// toast below reads from it.
			UserModel.getInstance().getHero(idHeroResult).needUpdate = true;
			UserModel.getInstance().getHero(idHeroResult).star = star;
			UserModel.getInstance().getHero(idHeroResult).starOver = (int)commonVector.aLong[2];
			UserModel.getInstance().getHero(idHeroResult).starPoint = (int)commonVector.aLong[3];
			int soulServer = (int)commonVector.aLong[4];
			heroNow.star = star;
			int starRefer = GGDataBase.getInstanse().getStar(heroNow.star);
			
			userNow.getHeroSoul(heroNow.resKey).soul = soulServer;
			int soulHave = userNow.getHeroSoul(heroNow.resKey).soul;


			heroNow.getFullInfo();

			m_Exp_Level.fillDataStar(starRefer, soulHave, heroNow.id);
			m_HECard.fillData(heroNow, userNow.baseInfo.level);

			// A hero at 5 stars or fewer with starOver 0 gets the plain success toast; otherwise
			// the toast reports starPoint and starOver.
			if (UserModel.getInstance().getHero(idHeroResult).star <= 5 
				&& UserModel.getInstance().getHero(idHeroResult).starOver == 0) {
				Toast.show("Nâng cấp tướng thành công", 1.5f);
			} else {
				Toast.show("Ma hóa thành công điểm ma hóa hiện tại "+
					UserModel.getInstance().getHero(idHeroResult).starPoint+
					" cấp hiện tại "+
					UserModel.getInstance().getHero(idHeroResult).starOver, 1.5f);
			}
			AudioClip effSoundItem =
				Resources.Load<AudioClip>("Sounds/effect/kim");
			GGSoundManager.Sound.playSFX(effSoundItem,false);
		} else if (eventId == XConstant.HERO_LIST) {
			// Reply to the hero-list request made in doEquipHero; it opens the picker that
			// doEquipHero would otherwise have opened.
			List<int> lstIgnore = PopupListHeroScript.getListIgnoreHero(userNow);
			PopupListHeroScript.showYourSelf(lstIgnore, onHeroCellClickCallback);
		} else if (eventId == XConstant.HERO_EQUIP) {
			// The new hero takes the slot position and slot number recorded in heroEquipInfo and
			// is marked as a battle hero. When the request was a replace, the replaced hero's
			// equipment is cleared.
			PbHero pbHero = GGHttpRequest.parse<PbHero>(data);
			HeroModel heroSelected = HeroModel.parse(pbHero, true);
			heroSelected.number = heroEquipInfo.slotIndex;
			heroSelected.slotNumber = heroEquipInfo.slotNumber;
			heroSelected.isBattle = true;
			heroSelected.makeAllFateUpdate();
			Debug.Log(heroEquipInfo.slotIndex+ " "+heroEquipInfo.slotNumber);
			UserModel.User.addHero(heroSelected);

			if (heroEquipInfo.idTarget != -1) {
				HeroModel heroRemove = UserModel.User.getHero(heroEquipInfo.idTarget);
				heroRemove.clearAllEquip();
				heroRemove.makeAllFateUpdate();
			}

			m_HEInfo.fillData(userNow, heroSelected.id);
			// A horse on the replaced hero is handed to heroNow.id and removed from the replaced
			// hero.
			if (UserModel.User.getHero(heroEquipInfo.idTarget) .horse != null) {
				int idHorse = UserModel.User.getHero(heroEquipInfo.idTarget).horse.id;
				UserModel.getInstance().getHorse(idHorse).idHero = heroNow.id;
				UserModel.User.getHero(heroEquipInfo.idTarget).horse = null;
			}
			heroEquipInfo = "default";
		} else if (eventId == XConstant.HUYET_TE_STATUS) {
			m_HESacrifice.fillData(userNow, idTabNow);
		} else if (eventId == XConstant.LIST_SKIN_HERO) {
			//decode CommonVector List
			 CommonVector commonVector = GGHttpRequest.parse<CommonVector>(data);	
			
		} else if (eventId == XConstant.QUICK_EQUIP_HERO) {
			// Every item, kungfu, gem and cophu currently on the hero is released to the shared
			// stores by setting its owner to 0, and null slots are skipped. Panels refresh only
			// when the reply's hero is the one on screen.
			PbHero  pbHero = GGHttpRequest.parse<PbHero>(data);
			Debug.Log("------- Quick equip hero done:"+pbHero.heroId);
			HeroModel heroOwn = UserModel.User.getHero(pbHero.heroId);
			List<ItemModel> curEquipItem = heroOwn.listItems;
			List<GemModel> curEquipGem = heroOwn.listGems;
			List<KungFuModel> curEquipKungFu = heroOwn.listKungfu;
			List<CoPhuModel> curEquipCophu = heroOwn.listCophu;

			foreach (ItemModel model in curEquipItem) {
				if (model != null) {
					UserModel.User.getItem(model.id).idHero = 0;
				}
			}

			foreach (KungFuModel model in curEquipKungFu) {
				if (model != null) {
					UserModel.User.getKungFu(model.id).idHero = 0;
				}
			}

			foreach (GemModel model in curEquipGem) {
				if (model != null) {
					UserModel.User.getGem(model.id).idHero = 0;
				}
			}

			foreach (CoPhuModel model in curEquipCophu) {
				if (model != null) {
					UserModel.User.getCophu(model.id).idHero = 0;
				}
			}

			HeroModel heroUpdate = HeroModel.parse(pbHero, true);
			if (heroNow.id == heroOwn.id) {
				m_HESlotEquip.fillData(heroOwn, idTabNow, userNow.baseInfo.level);
				m_HEParam.fillParams(heroOwn, userNow.baseInfo.level);
				m_HEParamHero.fillParams(heroNow, userNow.baseInfo.level);
			}
			GuideManager.getInstance().initGuideScene("QuickEquipDone");
		} else if (eventId == XConstant.ITEM_EQUIP ||
		eventId == XConstant.KUNGFU_EQUIP || 
		eventId == XConstant.COPHU_EQUIP ||
		eventId == XConstant.GEM_EQUIP || 
		eventId == XConstant.HORSE_EQUIP) {

			// The first four values are the equipped hero's new hp, atk, def and anger. The switch
			// then moves the equipped object between owners according to
			// itemEquipInfo.creatorType.
			CommonVector commonVector = GGHttpRequest.parse<CommonVector>(data);
			Debug.Log("------- hero id update:"+itemEquipInfo.idHero);
			Debug.Log("------- chi so:"+commonVector.aLong.Count);
			HeroModel heroNeedUpdate = UserModel.User.getHero(itemEquipInfo.idHero);
			heroNeedUpdate.hp = (int)commonVector.aLong[0];
			heroNeedUpdate.atk = (int)commonVector.aLong[1];
			heroNeedUpdate.def = (int)commonVector.aLong[2];
			heroNeedUpdate.anger = (int)commonVector.aLong[3];

			switch (itemEquipInfo.creatorType) {
			case 3: {
				// A single item is placed only when idItem is not negative, while the quick-equip
				// plans set -1 so only the batch below runs. The item's previous owner is flagged,
				// and the old item in the slot is released.
				if (itemEquipInfo.idItem >= 0) {
					ItemModel itemNeedEquip = UserModel.User.getItem(itemEquipInfo.idItem);
					// remove hero id of new item
					if (itemNeedEquip.idHero > 0) {
						UserModel.User.getHero(itemNeedEquip.idHero).needUpdate = true;
					}
					itemNeedEquip.idHero = itemEquipInfo.idHero;
					ItemModel itemOld = heroNeedUpdate.listItems[itemEquipInfo.slotIndex];
					UserModel.User.getItem(itemOld.id).idHero = 0;
					heroNeedUpdate.listItems[itemEquipInfo.slotIndex] = itemNeedEquip;
				}
				// Each planned entry releases the item already in its slot, sets the new item's
				// owner to the planned hero and puts it in the slot; the list is then emptied so
				// it is not applied twice.
				if (m_ListItemEquip != null && m_ListItemEquip.Count > 0) {
					foreach (ItemEquipInfo item in m_ListItemEquip) {
						ItemModel model = heroNeedUpdate.listItems[item.m_SlotIndex];
						if (model != null) {
							UserModel.User.getItem(model.id).idHero = 0;
						}
						ItemModel newItem = UserModel.User.getItem(item.m_ItemId);
						newItem.idHero = item.m_HeroId;
						heroNeedUpdate.listItems[item.m_SlotIndex] = newItem;
					}
					m_ListItemEquip.Clear();
				}
				break;
			}
			case 8: {
				// Kungfu, gem and cophu follow the same single swap: the previous owner is flagged
				// for refresh, the new owner is set, and the slot's old object is released and
				// replaced.
				KungFuModel itemNeedEquip = UserModel.User.getKungFu(itemEquipInfo.idItem);
				// remove hero id of new item
				if (itemNeedEquip.idHero > 0) {
					UserModel.User.getHero(itemNeedEquip.idHero).needUpdate = true;
				}
				itemNeedEquip.idHero = itemEquipInfo.idHero;
				UserModel.User.getKungFu(heroNeedUpdate.listKungfu[itemEquipInfo.slotIndex].id).idHero = 0;
				heroNeedUpdate.listKungfu[itemEquipInfo.slotIndex] = itemNeedEquip;
				break;
			}
			case 2: {
				GemModel itemNeedEquip = UserModel.User.getGem(itemEquipInfo.idItem);
				// remove hero id of new item
				if (itemNeedEquip.idHero > 0) {
					UserModel.User.getHero(itemNeedEquip.idHero).needUpdate = true;
				}
				itemNeedEquip.idHero = itemEquipInfo.idHero;
				UserModel.User.getGem(heroNeedUpdate.listGems[itemEquipInfo.slotIndex].id).idHero = 0;
				heroNeedUpdate.listGems[itemEquipInfo.slotIndex] = itemNeedEquip;
				break;
			}
			case 12: {
				CoPhuModel itemNeedEquip = UserModel.User.getCophu(itemEquipInfo.idItem);
				// remove hero id of new item
				if (itemNeedEquip.idHero > 0) {
					UserModel.User.getHero(itemNeedEquip.idHero).needUpdate = true;
				}
				itemNeedEquip.idHero = itemEquipInfo.idHero;
				UserModel.User.getCophu(heroNeedUpdate.listCophu[itemEquipInfo.slotIndex].id).idHero = 0;
				heroNeedUpdate.listCophu[itemEquipInfo.slotIndex] = itemNeedEquip;
				break;
			}
			case 101: {
				// The hero's current horse is released and the new horse is taken from any
				// previous owner. Full info is then requested for heroNow and that previous owner.
				HorseModel horseEquip = UserModel.getInstance().getHorse(itemEquipInfo.idItem);

				List<int> lstHeroUpdate = new List<int>();
				if(UserModel.User.getHero(itemEquipInfo.idHero).horse != null)
				{
					int idHorseCurrent = UserModel.User.getHero(itemEquipInfo.idHero).horse.id;
					UserModel.getInstance().getHorse(idHorseCurrent).idHero = 0;

				}
				if (horseEquip.idHero > 0) {
					UserModel.User.getHero(horseEquip.idHero).needUpdate = true;
					UserModel.User.getHero(horseEquip.idHero).horse = null;
					lstHeroUpdate.Add(horseEquip.idHero);
				}

				horseEquip.idHero = itemEquipInfo.idHero;
				UserModel.User.getHero(itemEquipInfo.idHero).horse = horseEquip;


				lstHeroUpdate.Add(heroNow.id);
				GGHttpRequest.Http.GetFullInforHero(lstHeroUpdate.ToArray());
				break;
			}
			}
			// Panels redraw only when the updated hero is the one on screen; the pending request
			// is cleared either way.
			if (heroNow.id == heroNeedUpdate.id) {
				m_HESlotEquip.fillData(heroNeedUpdate, idTabNow, userNow.baseInfo.level);
				m_HEParam.fillParams(heroNeedUpdate, userNow.baseInfo.level);
				m_HEParamHero.fillParams(heroNow, userNow.baseInfo.level);
				m_HEHorse.fillData(heroNow);
			}
			itemEquipInfo = "default";
		} else if (eventId == XConstant.HORSE_EAT_FOOD || eventId == XConstant.UPGRADE_STAR_HORSE) {
			heroNow.getFullInfo();
		} else if (eventId == XConstant.WEAR_SKIN_HERO) {
			 CommonVector commonVector = GGHttpRequest.parse<CommonVector>(data);	
			// aLong[0] is the skin's remaining time; zero or below means it has expired.
			long expireSkin = commonVector.aLong[0];
			SkinModel skinModel = UserModel.getInstance().getSkinHero(heroNow.idSkin);
			if (expireSkin <= 0) {
				// The costume button stays visible only when the hero has another skin besides the
				// expired one. The skin is removed, the skin list is fetched again and marked as
				// not fully loaded.
				if (heroNow.lstSkin.Count - 1 > 0) {
					Util.showGo(obj_TrangPhuc);
				} else {
					Util.hideGo(obj_TrangPhuc);
				}
				heroNow.idSkin = 0;

				StartCoroutine(delayfillHero());
				GGHttpRequest.getInstance().getListSkintoHero();
				Toast.show("Trang phục đã hết hạn sử dụng!", 3.0f);
				UserModel.getInstance().getAllSkinHero = false;
			} else {
				StartCoroutine(delayfillHero());
			}
		}
	}

	/// <summary>
	/// Waits 0.5 s before redrawing the hero info and card and requesting full info again.
	/// </summary>
	IEnumerator delayfillHero()
	{
		yield return new WaitForSeconds(0.5f);
		m_HEInfo.fillData(UserModel.getInstance(), heroNow.id);
		m_HECard.fillData(heroNow, userNow.baseInfo.level);
		heroNow.getFullInfo();
	}
	/// <summary>
	/// Instantiates the prefab under the popup canvas. IdHeroBegin and workingAsPopup must be set
	/// before initData, because initData reads both.
	/// </summary>
	public static void showYourSelf(UserModel user, int idHeroBegin = 0) {
		GameObject go = Util.createPrefabWithParent("Prefabs/Scene/Equip/PopupHeroEquip", Util.CanvasPopupPanel);
		IdHeroBegin = idHeroBegin;
		PopupHeroEquip popupScript = go.GetComponent<PopupHeroEquip>();
		popupScript.workingAsPopup = true;
		popupScript.initData(user);
	}

	/// <summary>
	/// Costume button, shown by fillHE only when heroNow has at least one skin.
	/// </summary>
	public GameObject obj_TrangPhuc;

	/// <summary>
	/// Hides the effect when the finished track's text starts with "animation", the name that
	/// UpgradeStone plays.
	/// </summary>
	public void AnimationEndListener(Spine.TrackEntry track){
		if (track.ToString().StartsWith("animation")) {
			Debug.Log(string.Empty + track.ToString());
			ani.gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// Unity calls this before the first Update, after showYourSelf has already run initData, so
	/// isMe is set. For the own account, each inventory list not yet loaded is requested once.
	/// </summary>
	void Start () {
		ani.AnimationState.Complete += AnimationEndListener;
		ani.gameObject.SetActive(false);
		if (isMe) {
			if (!UserModel.User.getAllItem) {
				GGHttpRequest.Http.getItemList();
			}
			if (!UserModel.User.getAllGem) {
				GGHttpRequest.Http.getGemList();
			}
			if (!UserModel.User.getAllCophu) {
				GGHttpRequest.Http.getCophuList();
			}
			if (!UserModel.User.getAllKungfu) {
				GGHttpRequest.Http.getKungfuList();
			}
		}
	}



	void Update () {
		// Any error from an out-of-range swipe index is ignored; the tab only changes when the
		// swipe position has moved and maps to a different tab.
		try {
			tabIndexListDragNow = SwipeDetector.idTab;

			// Maps the swipe position to a tab id. The tab changes only when that id differs from
			// the open tab and the position differs from the last applied one, so a tab that
			// tabOnClick rejected is not retried every frame.
			int index = lstIdTab[tabIndexListDragNow];
			if (index != idTabNow && tabIndexListDragNow != tabIndexListNow) {
				tabOnClick(index);
			}
		} catch {
		}
		// GetComponentInChildren returns the canvas's own Transform, so childCount is the number
		// of popups open directly under it. SwipeDetector is told whether any popup is open.
		GameObject canvasPopup = GameObject.Find ("CanvasPopup");//CanvasPopup
		Transform tfCanvasPopup = canvasPopup.GetComponentInChildren<Transform> ();
		int countChild = tfCanvasPopup.childCount;
		if (countChild == 0) {
			SwipeDetector.isCheckPopup = true;
		} else {
			SwipeDetector.isCheckPopup = false;
		}
	}


}
