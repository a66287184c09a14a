/*
 * Holds the signed-in player's state in one shared UserModel: login and base account data, many
 * counters and flags, and one dictionary per kind of owned thing (heroes, items, kung fu, gems,
 * item-use entries, stones, horses, scrolls, skins). Most are keyed by int id, but stones use an
 * "id_level" string. parse fills the base data from a Login message and rebuilds the hero roster,
 * and the add, set, get and remove methods keep the dictionaries current afterwards. Most
 * single-entry getters return a new empty object on a miss instead of null, and the getListObj
 * methods flatten a dictionary into a List<object>, some of them skipping zero counts. A small
 * timed cache and PlayerPrefs-backed horse points are kept here too, and recreateModel or Reset
 * discard the shared instance.
 */
using System;
using System.Collections.Generic;
using melrano;
using Utils;
using UnityEngine;
using System.Linq;

public class UserModel : AModel
{
	public struct LoginInfoStruct
	{
		public string username;
		public string password;
		public string servername;
		public string ip;
		public string sessionId;
		public string serverId;
		public string usernameLink;
		public int isAutoLogin;
		public string loginType;
		public int showVip;
		public int isForeign;
		/// <summary>
		/// The string argument is ignored; this conversion exists so fields can be initialised with
		/// a string literal, as loginInfo is below, and it yields an all-default struct.
		/// </summary>
		public static implicit operator LoginInfoStruct (string val) { return new LoginInfoStruct (); }
	}

	public struct BaseInfoStruct
	{
		public string username;
		public string screenname;
		public int id;
		public int level;
		public int vipId;
		public int uydanh;
		public int trophy;
		public long exp;
		public long gold;
		public long goldNextVip;
		public long silver;
		public int strength;
		public int strengthMax;
		public int mLucChien;
		public int idMedal;
		public int idAvatar;
		public TimeStruct strengthCD;
		public static implicit operator BaseInfoStruct (string val) { return new BaseInfoStruct (); }
	}

	public struct HeroSpStruct
	{
		public int idHero;
		public string ownerHero;
		public UserData userData;
		public TimeStruct timeCD;
		/// <summary>
		/// Unlike the other structs, this conversion yields sentinel values: idHero -1, an empty
		/// owner and null userData. timeCD receives -1 through a conversion to TimeStruct.
		/// </summary>
		public static implicit operator HeroSpStruct (string val)
		{
			return new HeroSpStruct {
				idHero = -1,
				ownerHero = string.Empty,
				userData = null,
				timeCD = -1
			};
		}
	}

	public struct MapInfoStruct
	{
		public int idMap;
		public int idMission;
		public static implicit operator MapInfoStruct (string val) { return new MapInfoStruct (); }
	}

	/// <summary>
	/// Each "default" literal goes through the struct's implicit string conversion, so heroSupport
	/// starts with idHero -1 while the other three start zeroed.
	/// </summary>
	public LoginInfoStruct loginInfo = "default";
	public BaseInfoStruct baseInfo = "default";
	public HeroSpStruct heroSupport = "default";
	public MapInfoStruct mapNow = "default";
	public int m_idItem;

	public int timeAuto;
	public int percentUpGem;
	public int percentUpVoCong;
	public int percentUpItemx2;
	public int rankCup;
	public int rankStar;
	public int rankSilver;
	public int currClanDonated;

	public bool isClanAdmin;
	public int currentTruyNa;

	public bool getAllCophu;
	public bool getAllKungfuSoul;
	public bool getAllKungfu;
	public bool getAllSoul;
	public bool getLogPvp;
	public bool getLogLDPvp;
	public bool getLogTDPvp;
	public bool getMessage;
	public bool getAllHero;
	public bool getAllGem;
	public bool getAllItem;
	public bool getAllItemUse;
	public bool getAllStone;
	public bool getAllHorse;
	public bool getAllScroll;
	public bool showMsg;
	public bool getAllSkinSoul;
	public bool getAllSkinHero;
	public int newAchie;
	public bool getStatusAllGame;
	public bool showQuest7Day;
	public bool showLuckySpin;
	public bool showCommission;
	public bool haveClanAward;
	public int newMission;
	public int newBonus;
	public int newThongbao;
	public int newChatNotify;
	public int countUnReadMail;

	public int currentWInlayId;
	public int currentSenderId;
	public int currentPhanraId;
	public int currentThuHoidaId;
	public int currentTayKiNangId;
	public int currentThuHoiNguaId;
	public int currentReceiverId;
	public int currentHeroId;
	public string nextScene;
	public bool needUpdateStone;
	public TimeStruct countDownShield;
	public int silverAddRank;
	public int totalSilverRank;
	public int silverAdded;
	public int tutorial_step;
	public MiniQuayDo miniQuayDo;
	public ActivityLog logChienBao;
	public MiniBoss miniBoss;
	public MiniHontran miniHontran;
	public MiniWanted miniWanted;
	public CommonVector rate_inlay;
	public CommonVector cophu_config;
	public DaiChienModel daichienEnemyAtk;
	public string lastIAP;
	public CommonVector receiveItem;
	public CommonVector receiveSpiritMap;
	public static float baseExpHero;
	public static float percentExpHero;
	public static float theme;
	public static int maxVip;
	public static int battleBG;

	public bool m_IsnoteThuan;
	public bool m_IsnoteHoatdong;
	public bool m_IsnoteTheTuan;
	public bool m_IsnoteRen;
	public bool m_IsnoteClan;
	public bool m_isUpdatePriceItem;
	public byte[] dataLookBackEvent;

	public int m_StoneMax = 50;
	public int m_StoneHave = 12;
	public int m_levelStone = 1;
	public int m_idStone = 1;
	public bool useAuto = true;

	public List<ClanModel> listClans = new List<ClanModel> ();
	public ClanModel userClan = new ClanModel ();
	public List<AchievementModel> listAchie = new List<AchievementModel> ();
	public List<string> listMsgSystem = new List<string> ();
	public List<PvpLogModel> listLogPvp = new List<PvpLogModel> ();
	public List<PvpLogModel> listLogLDPvp = new List<PvpLogModel> ();
	public List<PvpLogModel> listLogTDPvp = new List<PvpLogModel> ();
	public List<int> listHeroActive = new List<int> ();
	public List<int> listItemActive = new List<int> ();
	public List<string> listScene = new List<string> ();
	public List<string> subTeam = new List<string> ();

	public Dictionary<int, HeroModel> dataHero = new Dictionary<int, HeroModel> ();
	public Dictionary<int, HeroModel> dataHeroSoul = new Dictionary<int, HeroModel> ();
	public Dictionary<int, ItemModel> dataItem = new Dictionary<int, ItemModel> ();
	public Dictionary<int, KungFuModel> dataKungfu = new Dictionary<int, KungFuModel> ();
	public Dictionary<int,KungFuModel> dataKungfuSoul = new Dictionary<int, KungFuModel> ();
	public Dictionary<int, GemModel> dataGem = new Dictionary<int, GemModel> ();
	public Dictionary<int, CoPhuModel> dataCophu = new Dictionary<int, CoPhuModel> ();
	public Dictionary<int, ItemUseModel> dataItemUse = new Dictionary<int, ItemUseModel> ();
	public Dictionary<string, StoneModel> dataStone = new Dictionary<string, StoneModel> ();
	public Dictionary<string, StoneModel> dataStoneSoul = new Dictionary<string, StoneModel> ();
	public Dictionary<int, HorseModel> dataHorse = new Dictionary<int, HorseModel> ();
	public Dictionary<int, HorseModel> dataHorseSoul = new Dictionary<int, HorseModel> ();
	public Dictionary<int, HorseFoodModel> dataHorseFood = new Dictionary<int, HorseFoodModel> ();
	public Dictionary<int, HorseEquipModel> dataHorseEquip = new Dictionary<int, HorseEquipModel> ();
	public Dictionary<int, ScrollModel> dataScroll = new Dictionary<int, ScrollModel> ();
	public Dictionary<int, ScrollFragmentModel> dataScrollFragment = new Dictionary<int, ScrollFragmentModel> ();
	public Dictionary<int, SkinModel> dataSkinSoul = new Dictionary<int, SkinModel> ();
	public Dictionary<int, SkinModel> dataSkin = new Dictionary<int, SkinModel> ();
	public string enemyName = string.Empty;
	public List<int> lstBGTabLock = new List<int> ();

	/// <summary>
	/// Backing field shared by User and getInstance. recreateModel replaces it and Reset clears it.
	/// </summary>
	private static UserModel instance;

	public Dictionary<int, AvatarModel> listAvatar = new Dictionary<int, AvatarModel> ();
	public MiniThuThanh miniThuThanh = new MiniThuThanh ();
	public MiniUongRuou miniUongRuou;
	public MiniThanhLy miniThanhLy = new MiniThanhLy ();
	public MiniTramTuong miniTramTuong = new MiniTramTuong ();
	public MiniChieuHon miniChieuHon = new MiniChieuHon ();
	public MiniHuyetTe miniHuyetTe;
	public MiniQuay miniQuay;
	public MiniTanChuong miniTanChuong;
	public DateTime dtLastGetLogPVP = new DateTime (1990, 1, 1);
	public Dictionary<int, DataCache> cacheData = new Dictionary<int, DataCache> ();
	public MiniLoiDai miniLoiDai = new MiniLoiDai ();
	public MiniQuocChien miniQuocChien = new MiniQuocChien ();
	public MiniThuongNhan miniThuongNhan = new MiniThuongNhan ();
	public MiniDaiChien miniDaichien = new MiniDaiChien ();
	public MiniCongThanh miniCongThanh = new MiniCongThanh ();
	public RankModel rankUser = new RankModel ();
	public UserEventEffect eventEffect = new UserEventEffect ();
	public Dictionary<string, string> lstShowBuy = new Dictionary<string, string> ();
	public CardMonthModel mCardMonth = new CardMonthModel ();
	public CardMonthModel mCardMonthVip = new CardMonthModel ();
	public bool isCheckSkip = true;

	public UserModel ()
	{
	}

	/// <summary>
	/// Creates the instance on first access and returns the same object after that. It behaves the
	/// same as getInstance.
	/// </summary>
	public static UserModel User {
		get {
			if (instance == null) {
				instance = new UserModel ();
			}
			return instance;
		}
	}

	/// <summary>
	/// Reads the exp value of the level-table entry that GGDataBase returns for currentLevel. No
	/// cap or bounds check is applied here.
	/// </summary>
	public static long getExpHero (int currentLevel)
	{
		long needExp = GGDataBase.DB.getLevelNext (currentLevel).exp;
		return needExp;
	}

	/// <summary>
	/// Copies the user block into baseInfo and related fields, then rebuilds dataHero from the
	/// message. dataItem is replaced with an empty dictionary and is not refilled here. isMe is
	/// passed through to HeroModel.parse.
	/// </summary>
	public void parse (Login proto, bool isMe = true)
	{
		baseInfo.id = proto.user.id;
		baseInfo.screenname = proto.user.screenname;
		baseInfo.username = proto.user.username;
		baseInfo.level = proto.user.level;
		baseInfo.gold = proto.user.gold;
		baseInfo.silver = proto.user.silver;
		baseInfo.trophy = proto.user.trophy;
		baseInfo.uydanh = proto.user.hornor;
		baseInfo.exp = proto.user.exp;
		baseInfo.strength = proto.user.strength;
		baseInfo.strengthCD = proto.user.strCountdown;
		baseInfo.idMedal = proto.user.medal;
		baseInfo.idAvatar = proto.user.avatar;
		countDownShield = proto.user.shieldCountdown;

		// mapNow.idMap is derived from this mission id through the database, so the mission lookup
		// must succeed.
		setCurrentMapMission (proto.user.currentMap);

		// rank must hold at least three entries, read by position as cup, star and silver.
		rankCup = proto.user.rank [0];
		rankStar = proto.user.rank [1];
		rankSilver = proto.user.rank [2];

		subTeam = proto.user.subTeam;

		currClanDonated = proto.user.clanDonated;
		// A clan id of 0 leaves userClan untouched, so a previous clan object survives this parse.
		if (proto.user.clanId != 0) {
			userClan = new ClanModel ();
			userClan.clanId = proto.user.clanId;
			userClan.clanname = proto.user.clanName;
		}

		// Both dictionaries are replaced rather than cleared, so any earlier reference held
		// elsewhere keeps the old contents.
		dataHero = new Dictionary<int, HeroModel> ();
		dataItem = new Dictionary<int, ItemModel> ();

		int place = 0;
		int[] tabHeroEx = new int[proto.aHeroId.Count];
		// aHeroId is read in groups of three per hero, with the slot at offset 1 and the star at
		// offset 2, while aHero is indexed by place, which counts the groups. Example: Count 6
		// gives two heroes, aHero[0] placed in slot aHeroId[1] and aHero[1] placed in slot
		// aHeroId[4]. addHero runs before setHeroToBattle so that the slot search sees heroes
		// already added.
		for (int i = 0; i < proto.aHeroId.Count; i += 3) {
			HeroModel hero = HeroModel.parse (proto.aHero [place], isMe);
			this.addHero (hero);
			hero.number = place;
			tabHeroEx [place] = hero.id;
			place++;
			setHeroToBattle (hero, proto.aHeroId [i + 1]);
			hero.star = proto.aHeroId [i + 2];
		}

		newAchie = proto.user.achieveNumber;

		newBonus = proto.user.bonusNumber;
		newThongbao = proto.user.msgNumber;
		listMsgSystem.Clear ();
		// The server-message flag is reset before the list is refilled. getMessage below is only
		// ever set to true here, never cleared.
		HomeScene.m_ShowServerMessage = false;
		for (int j = 0; j < proto.aMsg.Count; j++) {
			listMsgSystem.Add (proto.aMsg [j]);
		}
		if (listMsgSystem.Count > 0) {
			getMessage = true;
		}
	}

	public void setCurrentMapMission (int idMisson)
	{
		mapNow.idMission = idMisson;
		// The mission id is stored first, then the map id is looked up from it.
		mapNow.idMap = GGDataBase.getInstanse ().getMapByMission (idMisson).id;
	}

	/// <summary>
	/// Returns every hero in dataHero, not only those marked isBattle, in dictionary enumeration
	/// order.
	/// </summary>
	public List<HeroModel> getListBattleHeroModel ()
	{
		List<HeroModel> result = new List<HeroModel> ();
		foreach (var curItem in dataHero) {
			HeroModel hero = curItem.Value;
			result.Add (hero);
		}
		return result;
	}

	/// <summary>
	/// Ids of 0 or less are ignored. An existing entry is replaced by the new object rather than
	/// merged into.
	/// </summary>
	public void addHero (HeroModel mHero)
	{
		if (mHero.id > 0) {
			if (dataHero.ContainsKey (mHero.id)) {
				dataHero [mHero.id] = mHero;
			} else {
				dataHero.Add (mHero.id, mHero);
			}
		}
	}

	/// <summary>
	/// For a known hero, only exp_hero and level_hero are copied, so the stored object keeps all
	/// its other fields. For an unknown id, the passed object itself is stored.
	/// </summary>
	public void addExpHero (HeroModel mHero)
	{
		if (mHero.id > 0) {
			if (dataHero.ContainsKey (mHero.id)) {
				dataHero [mHero.id].exp_hero = mHero.exp_hero;
				dataHero [mHero.id].level_hero = mHero.level_hero;
			} else {
				dataHero.Add (mHero.id, mHero);
			}
		}
	}

	/// <summary>
	/// getHero never returns null, so resKey &lt;= 0 marks a miss. In that case the hero comes from
	/// the database's ShallowCopy. Either way the result is flagged needUpdate, forced to level 1,
	/// and stored.
	/// </summary>
	public HeroModel addHero (int id)
	{
		HeroModel retVal = getHero (id);
		if (retVal.resKey <= 0) {
			retVal = GGDataBase.DB.getHero (id).ShallowCopy ();
		}
		retVal.needUpdate = true;
		retVal.level_hero = 1;
		addHero (retVal);
		return retVal;
	}

	/// <summary>
	/// Uses the same lookup-or-copy path as addHero(int), then overwrites star, starOver, level,
	/// exp and soul with the given values before storing.
	/// </summary>
	public HeroModel addHero (int id, int star, int starOver, int lvl, long exp, int numbSoul)
	{
		HeroModel retVal = getHero (id);
		if (retVal.resKey <= 0) {
			retVal = GGDataBase.getInstanse ().getHero (id).ShallowCopy ();
		}
		retVal.needUpdate = true;
		retVal.star = star;
		retVal.starOver = starOver;
		retVal.level_hero = lvl;
		retVal.exp_hero = exp;
		retVal.soul = numbSoul;
		addHero (retVal);
		return retVal;
	}

	public void removeHero (int heroId)
	{
		if (dataHero.ContainsKey (heroId)) {
			dataHero.Remove (heroId);
		}
	}

	public bool hasHero (int id)
	{
		return dataHero.ContainsKey (id);
	}

	/// <summary>
	/// A miss yields a new HeroModel that is not stored. Callers detect this through its id or
	/// resKey rather than through null.
	/// </summary>
	public HeroModel getHero (int heroId)
	{
		if (dataHero.ContainsKey (heroId)) {
			return dataHero [heroId];
		}
		return new HeroModel ();
	}

	public HeroModel getCurrentHero ()
	{
		return getHero (currentHeroId);
	}

	/// <summary>
	/// Without orderByNumber the order is dictionary enumeration order. With it, heroes are sorted
	/// by number, which parse sets to the hero's position in the Login message.
	/// </summary>
	public List<HeroModel> getHeroBattle (bool orderByNumber = false)
	{
		List<HeroModel> tabResult = new List<HeroModel> ();
		foreach (var curItem in dataHero) {
			if (curItem.Value.isBattle) {
				tabResult.Add (curItem.Value);
			}
		}
		if (orderByNumber) {
			return tabResult.OrderBy (o => o.number).ToList ();
		}
		return tabResult;
	}

	/// <summary>
	/// Returns the first battle hero whose slotNumber equals pos, or null if none. This null return
	/// differs from the other getters.
	/// </summary>
	public HeroModel getHeroBattle (int pos)
	{
		List<HeroModel> tabHeroBattle = getHeroBattle ();
		for (int i = 0; i < tabHeroBattle.Count; i++) {

			if (tabHeroBattle [i].slotNumber == pos) {
				return tabHeroBattle [i];
			}
		}
		return null;
	}

	/// <summary>
	/// Whoever held pos is taken out of battle and reset to slot 0 before mHero takes the slot,
	/// which keeps one battle hero per slot. If mHero already held pos, it is cleared and then set
	/// again.
	/// </summary>
	public void setHeroToBattle (HeroModel mHero, int pos)
	{
		HeroModel heroOfPos = getHeroBattle (pos);
		if (heroOfPos != null) {
			heroOfPos.isBattle = false;
			heroOfPos.slotNumber = 0;
		}
		mHero.isBattle = true;
		mHero.slotNumber = pos;
	}

	/// <summary>
	/// Soul entries accumulate: for a known id, the incoming soul count is added to the stored
	/// entry and the incoming object is discarded. creatorType is set on the incoming object in
	/// both branches.
	/// </summary>
	public void addHeroSoul (HeroModel soul)
	{
		if (soul.id > 0) {
			soul.creatorType = Creator.HERO_SOUL;

			if (dataHeroSoul.ContainsKey (soul.id)) {
				dataHeroSoul [soul.id].soul += soul.soul;
			} else {
				dataHeroSoul.Add (soul.id, soul);
			}
		}
	}

	public HeroModel getHeroSoul (int id)
	{
		if (dataHeroSoul.ContainsKey (id)) {
			return dataHeroSoul [id];
		}
		return new HeroModel ();
	}

	public void addItem (ItemModel item)
	{
		if (item.id > 0) {
			if (dataItem.ContainsKey (item.id)) {
				dataItem [item.id] = item;
			} else {
				dataItem.Add (item.id, item);
			}
		}
	}

	public void removeItem (int id)
	{
		if (dataItem.ContainsKey (id)) {
			dataItem.Remove (id);
		}
	}

	public ItemModel getItem (int id)
	{
		if (dataItem.ContainsKey (id)) {
			return dataItem [id];
		}
		return new ItemModel ();
	}

	/// <summary>
	/// Subtracts the time that Timer.calculatingTimePass reports since timeExp.TimeNow, and clamps
	/// the result at zero. A non-positive elapsed value leaves timeExp untouched.
	/// </summary>
	public void updateItemExpTime (ItemModel iM)
	{
		long exp = Timer.calculatingTimePass (iM.timeExp.TimeNow);
		if (exp > 0) {
			iM.timeExp -= exp;
			if (iM.timeExp <= 0) {
				iM.timeExp = 0;
			}
		}
	}

	/// <summary>
	/// Linear scan over all items. Several item instances can share one resKey, and an empty list
	/// is returned when none match.
	/// </summary>
	public List<ItemModel> getListItemByResKey (int resKey)
	{
		List<ItemModel> result = new List<ItemModel> ();
		foreach (var curItem in dataItem) {
			if (curItem.Value.resKey == resKey) {
				result.Add (curItem.Value);
			}
		}
		return result;
	}

	public static UserModel getInstance ()
	{
		if (instance == null) {
			instance = new UserModel ();
		}
		return instance;
	}

	/// <summary>
	/// Swaps in a fresh instance at once and resets the other static models listed. Reset at the
	/// end of the file only nulls the instance and resets MiniModel.
	/// </summary>
	public static void recreateModel ()
	{
		instance = new UserModel ();
		BattleModel.resetData (true);
		BattleResultModel.resetData ();
		PvpModel.resetData ();
		PvpResultModel.resetData ();
		GGDataBase.resetData ();
		GuideManager.resetData ();
		MiniModel.Reset ();
	}

	/// <summary>
	/// Keyed by resKey, not id, and counts accumulate into numberSoul the same way as in
	/// addHeroSoul. Entries with resKey 0 or less are ignored.
	/// </summary>
	public void addSoulKungfu (KungFuModel mKungfu)
	{
		if (mKungfu.resKey > 0) {
			mKungfu.creatorType = Creator.KUNGFU_SOUL;
			if (dataKungfuSoul.ContainsKey (mKungfu.resKey)) {
				dataKungfuSoul [mKungfu.resKey].numberSoul += mKungfu.numberSoul;
			} else {
				dataKungfuSoul.Add (mKungfu.resKey, mKungfu);
			}
		}
	}

	public GemModel getGem (int id)
	{
		if (dataGem.ContainsKey (id)) {
			return dataGem [id];
		}
		return new GemModel ();
	}

	public List<object> getListObjGem ()
	{
		List<object> result = new List<object> ();
		foreach (var pair in dataGem) {
			result.Add (pair.Value);
		}
		return result;
	}

	public CoPhuModel getCophu (int id)
	{
		if (dataCophu.ContainsKey (id)) {
			return dataCophu [id];
		}
		return new CoPhuModel ();
	}

	public KungFuModel getKungFu (int id)
	{
		if (dataKungfu.ContainsKey (id)) {
			return dataKungfu [id];
		}
		return new KungFuModel ();
	}

	public KungFuModel getKungFuSoul (int id)
	{
		if (dataKungfuSoul.ContainsKey (id)) {
			return dataKungfuSoul [id];
		}
		return new KungFuModel ();
	}

	public ItemUseModel getItemUse (int id)
	{
		if (dataItemUse.ContainsKey (id)) {
			return dataItemUse [id];
		}
		return new ItemUseModel ();
	}

	/// <summary>
	/// Entries with count 0 or less stay in dataItemUse but are left out of this list.
	/// </summary>
	public List<object> getListObjItemUse ()
	{
		List<object> result = new List<object> ();
		foreach (var pair in dataItemUse) {
			if (pair.Value.count > 0) {
				result.Add (pair.Value);
			}
		}
		return result;
	}

	/// <summary>
	/// Adds to the stored count for a known id; the passed object is stored only when the id is
	/// new. There is no id guard here, unlike addItemUse(int, int).
	/// </summary>
	public void addItemUse (ItemUseModel mItem)
	{
		if (dataItemUse.ContainsKey (mItem.id)) {
			dataItemUse [mItem.id].count += mItem.count;
		} else {
			dataItemUse.Add (mItem.id, mItem);
		}
	}

	/// <summary>
	/// Same as addItemUse(ItemUseModel) except that the stored count is overwritten, not
	/// incremented.
	/// </summary>
	public void setItemUse (ItemUseModel mItem)
	{
		if (dataItemUse.ContainsKey (mItem.id)) {
			dataItemUse [mItem.id].count = mItem.count;
		} else {
			dataItemUse.Add (mItem.id, mItem);
		}
	}

	/// <summary>
	/// Builds a temporary entry through updateData so that a new id gets its data filled in. For a
	/// known id, only the count is added.
	/// </summary>
	public void addItemUse (int id, int count)
	{
		if (id > 0) {
			ItemUseModel temp = new ItemUseModel ();
			temp.updateData (id);
			temp.count = count;
			if (dataItemUse.ContainsKey (id)) {
				dataItemUse [id].count += temp.count;
			} else {
				dataItemUse.Add (temp.id, temp);
			}
		}
	}

	public void deleteItemUse (int id)
	{
		if (dataItemUse.ContainsKey (id)) {
			dataItemUse.Remove (id);
		}
	}

	/// <summary>
	/// Finds the lowest slot number from 0 up that no battle hero occupies. Setting i to -1
	/// restarts the scan after each hit. Example: occupied slots {0, 1, 3} give 0 found, restart, 1
	/// found, restart, 2 not found, so the result is 2.
	/// </summary>
	public int getActiveSlot ()
	{
		int result = 0;
		List<HeroModel> tabHeroBattle = getHeroBattle ();
		for (int i = 0; i < tabHeroBattle.Count; i++) {
			if (tabHeroBattle [i].slotNumber == result) {
				i = -1;
				result++;
			}
		}
		return result;
	}

	/// <summary>
	/// The guard tests resKey, but the dictionary key is id.
	/// </summary>
	public void addKungfu (KungFuModel item)
	{
		if (item.resKey > 0) {
			if (dataKungfu.ContainsKey (item.id)) {
				dataKungfu [item.id] = item;
			} else {
				dataKungfu.Add (item.id, item);
			}
		}
	}

	public void removeGem (int id)
	{
		if (dataGem.ContainsKey (id)) {
			dataGem.Remove (id);
		}
	}

	public void removeKungFu (int id)
	{
		if (dataKungfu.ContainsKey (id)) {
			dataKungfu.Remove (id);
		}
	}

	public void addGem (GemModel gem)
	{
		if (gem.id > 0) {
			if (dataGem.ContainsKey (gem.id)) {
				dataGem [gem.id] = gem;
			} else {
				dataGem.Add (gem.id, gem);
			}
		}
	}

	public void addCophu (CoPhuModel cophu)
	{
		if (cophu.id > 0) {
			if (dataCophu.ContainsKey (cophu.id)) {
				dataCophu [cophu.id] = cophu;
			} else {
				dataCophu.Add (cophu.id, cophu);
			}
		}
	}

	public void removeCophu (int id)
	{
		if (dataCophu.ContainsKey (id)) {
			dataCophu.Remove (id);
		}
	}

	/// <summary>
	/// Stones are keyed "id_level", so id 5 at level 2 is "5_2" and each level is a separate entry.
	/// The name and desc suffixes are appended to the passed object on every call, and stoneQty is
	/// indexed by level. A replaced entry with numbStone of 0 or less is dropped, whereas a new
	/// entry is stored whatever its count.
	/// </summary>
	public void addStone (StoneModel stone)
	{
		if (stone.id > 0) {
			string key = stone.id + "_" + stone.level;
			stone.creatorType = 15;
			stone.name = stone.name + " - Cấp " + stone.level;
			stone.desc = stone.desc + " +" + stone.stoneQty [stone.level];
			if (dataStone.ContainsKey (key)) {
				dataStone [key] = stone;
				if (dataStone [key].numbStone <= 0) {
					dataStone.Remove (key);
				}
			} else {
				dataStone.Add (key, stone);
			}
		}
	}

	/// <summary>
	/// Uses the same "id_level" key as addStone, and returns a new StoneModel on a miss.
	/// </summary>
	public StoneModel getStone (int idStone, int levelStone)
	{
		string key = idStone + "_" + levelStone;
		if (dataStone.ContainsKey (key)) {
			return dataStone [key];
		}
		return new StoneModel ();
	}

	/// <summary>
	/// Stones with numbStone of 0 or less are skipped, since addStone can store a new entry with no
	/// count.
	/// </summary>
	public List<object> getListObjStone ()
	{
		List<object> result = new List<object> ();
		foreach (var pair in dataStone) {
			if (pair.Value.numbStone > 0) {
				result.Add (pair.Value);
			}
		}
		return result;
	}

	/// <summary>
	/// Uses the same "id_level" keying as addStone, but marks the entry with creatorType 16 and
	/// prefixes desc instead of suffixing it.
	/// </summary>
	public void addStoneSoul (StoneModel stone)
	{
		if (stone.id > 0) {
			string key = stone.id + "_" + stone.level;
			stone.creatorType = 16;
			stone.name = stone.name + " - Cấp " + stone.level;
			stone.desc = "Mảnh đá " + stone.desc;
			// A replaced entry is dropped when its numbStoneSoul is zero or less, as in
			// useStoneSoul.
			if (dataStoneSoul.ContainsKey (key)) {
				dataStoneSoul [key] = stone;
				if (dataStoneSoul [key].numbStoneSoul <= 0) {
					dataStoneSoul.Remove (key);
				}
			} else {
				dataStoneSoul.Add (key, stone);
			}
		}
	}

	/// <summary>
	/// Subtracts from the stored count and drops the entry once it reaches 0 or below. An unknown
	/// key, or an idStone of 0 or less, does nothing.
	/// </summary>
	public void useStoneSoul (int idStone, int levelStone, int numbStoneSoul)
	{
		if (idStone > 0) {
			string key = idStone + "_" + levelStone;
			if (dataStoneSoul.ContainsKey (key)) {
				dataStoneSoul [key].numbStoneSoul -= numbStoneSoul;
				if (dataStoneSoul [key].numbStoneSoul <= 0) {
					dataStoneSoul.Remove (key);
				}
			}
		}
	}

	public StoneModel getStoneSoul (int idStone, int levelStone)
	{
		string key = idStone + "_" + levelStone;
		if (dataStoneSoul.ContainsKey (key)) {
			return dataStoneSoul [key];
		}
		return new StoneModel ();
	}

	public List<object> getListObjStoneSoul ()
	{
		List<object> result = new List<object> ();
		foreach (var pair in dataStoneSoul) {
			if (pair.Value.numbStoneSoul > 0) {
				result.Add (pair.Value);
			}
		}
		return result;
	}


	/// <summary>
	/// Despite the name, this reads dataItemUse, not dataCophu. It keeps entries whose id lies from
	/// 33 to 41 or equals 42, which together cover 33 through 42, without a count filter.
	/// </summary>
	public List<object> getListObjCophu ()
	{
		List<object> result = new List<object> ();
		foreach (var pair in dataItemUse) {
			ItemUseModel iU = pair.Value;
			if ((iU.id >= 33 && iU.id <= 41) || (iU.id == 42)) {
				result.Add (iU);
			}
		}
		return result;
	}

	public HorseModel getHorse (int id)
	{
		if (dataHorse.ContainsKey (id)) {
			return dataHorse [id];
		}
		return new HorseModel ();
	}

	/// <summary>
	/// With lstIgnore set, horses whose id appears in it are skipped. A null list returns every
	/// horse.
	/// </summary>
	public List<object> getListObjHorse (List<int> lstIgnore = null)
	{
		List<object> result = new List<object> ();
		foreach (var pair in dataHorse) {
			if (lstIgnore != null) {
				if (!lstIgnore.Contains (pair.Value.id)) {
					result.Add (pair.Value);
				}
			} else {
				result.Add (pair.Value);
			}
		}
		return result;
	}

	public void setScrollModel (ScrollModel scrollModel)
	{
		if (scrollModel.id > 0) {
			if (dataScroll.ContainsKey (scrollModel.id)) {
				dataScroll [scrollModel.id] = scrollModel;
			} else {
				dataScroll.Add (scrollModel.id, scrollModel);
			}
		}
	}

	public void setScrollModelFragment (ScrollFragmentModel scrollFragmentModel)
	{
		if (scrollFragmentModel.id > 0) {
			if (dataScrollFragment.ContainsKey (scrollFragmentModel.id)) {
				dataScrollFragment [scrollFragmentModel.id] = scrollFragmentModel;
			} else {
				dataScrollFragment.Add (scrollFragmentModel.id, scrollFragmentModel);
			}
		}
	}

	/// <summary>
	/// Only scrolls with m_Number above zero are listed; getListObjScrollFragment applies the same
	/// rule to fragments.
	/// </summary>
	public List<object> getListObjScroll ()
	{
		List<object> result = new List<object> ();
		foreach (var pair in dataScroll) {
			if (pair.Value.m_Number > 0)
				result.Add (pair.Value);
		}
		return result;
	}

	public List<object> getListObjScrollFragment ()
	{
		List<object> result = new List<object> ();
		foreach (var pair in dataScrollFragment) {
			if (pair.Value.m_Number > 0)
				result.Add (pair.Value);
		}
		return result;
	}

	public void addHorse (HorseModel horse)
	{
		if (horse.id > 0) {
			if (dataHorse.ContainsKey (horse.id)) {
				dataHorse [horse.id] = horse;
			} else {
				dataHorse.Add (horse.id, horse);
			}
		}
	}

	public SkinModel getSkinHero (int id)
	{
		if (dataSkin.ContainsKey (id)) {
			return dataSkin [id];
		}
		return new SkinModel ();
	}

	public void addSkin (SkinModel skin)
	{
		if (skin.id > 0) {
			if (dataSkin.ContainsKey (skin.id)) {
				dataSkin [skin.id] = skin;
			} else {
				dataSkin.Add (skin.id, skin);
			}
		}
	}

	public void removeSkin (int idSkin)
	{		
		if (dataSkin.ContainsKey (idSkin)) {
			dataSkin.Remove (idSkin);
		}
	}

	public SkinModel getSkinSoul (int id)
	{
		if (dataSkinSoul.ContainsKey (id)) {
			return dataSkinSoul [id];
		}
		return new SkinModel ();
	}

	public List<object> getListObjSkinSoul ()
	{
		List<object> result = new List<object> ();
		foreach (var pair in dataSkinSoul) {
			result.Add (pair.Value);
		}
		return result;
	}

	public List<object> getListObjSkin ()
	{
		List<object> result = new List<object> ();
		foreach (var pair in dataSkin) {
			result.Add (pair.Value);
		}
		return result;
	}

	public void addSkinSoul (SkinModel skin)
	{
		if (skin.id > 0) {
			if (dataSkinSoul.ContainsKey (skin.id)) {
				dataSkinSoul [skin.id] = skin;
			} else {
				dataSkinSoul.Add (skin.id, skin);
			}
		}
	}

	public HorseModel getHorseSoul (int id)
	{
		if (dataHorseSoul.ContainsKey (id)) {
			return dataHorseSoul [id];
		}
		return new HorseModel ();
	}

	public List<object> getListObjHorseSoul ()
	{
		List<object> result = new List<object> ();
		foreach (var pair in dataHorseSoul) {
			result.Add (pair.Value);
		}
		return result;
	}

	public void addHorseSoul (HorseModel horse)
	{
		if (horse.id > 0) {
			if (dataHorseSoul.ContainsKey (horse.id)) {
				dataHorseSoul [horse.id] = horse;
			} else {
				dataHorseSoul.Add (horse.id, horse);
			}
		}
	}

	public void removeHorse (int id)
	{
		if (dataHorse.ContainsKey (id)) {
			dataHorse.Remove (id);
		}
	}

	public void addHorseFood (HorseFoodModel horseFood)
	{
		if (horseFood.id > 0) {
			if (dataHorseFood.ContainsKey (horseFood.id)) {
				dataHorseFood [horseFood.id] = horseFood;
			} else {
				dataHorseFood.Add (horseFood.id, horseFood);
			}
		}
	}

	public HorseFoodModel getHorseFood (int id)
	{
		if (dataHorseFood.ContainsKey (id)) {
			return dataHorseFood [id];
		}
		return new HorseFoodModel ();
	}

	public List<object> getListObjHorseFood ()
	{
		List<object> result = new List<object> ();
		foreach (var pair in dataHorseFood) {
			result.Add (pair.Value);
		}
		return result;
	}

	public void addHorseEquip (HorseEquipModel horseEquip)
	{
		if (horseEquip.id > 0) {
			if (dataHorseEquip.ContainsKey (horseEquip.id)) {
				dataHorseEquip [horseEquip.id] = horseEquip;
			} else {
				dataHorseEquip.Add (horseEquip.id, horseEquip);
			}
		}
	}

	public HorseEquipModel getHorseEquip (int id)
	{
		if (dataHorseEquip.ContainsKey (id)) {
			return dataHorseEquip [id];
		}
		return new HorseEquipModel ();
	}

	public List<object> getListObjHorseEquip ()
	{
		List<object> result = new List<object> ();
		foreach (var pair in dataHorseEquip) {
			result.Add (pair.Value);
		}
		return result;
	}

	/// <summary>
	/// For a key already present, only lastTime is refreshed, while expTime and data keep their
	/// first values. data stays at its default when null is passed for a new key.
	/// </summary>
	public void setDataCache (int key, int time, byte[] data = null)
	{
		if (cacheData.ContainsKey (key)) {
			cacheData [key].lastTime = DateTime.Now.Ticks;
		} else {
			DataCache dC = new DataCache ();
			dC.expTime = time;
			dC.lastTime = DateTime.Now.Ticks;
			if (data != null) {
				dC.data = data;
			}
			cacheData.Add (key, dC);
		}
	}

	/// <summary>
	/// Returns null on a miss, unlike the model getters above.
	/// </summary>
	public DataCache getDataCache (int key)
	{
		if (cacheData.ContainsKey (key)) {
			return cacheData [key];
		}
		return null;
	}

	public void clearDataCache (int key)
	{
		cacheData.Remove (key);
	}

	/// <summary>
	/// A missing key counts as expired. An entry whose expiredTimeCache reports true is removed as
	/// a side effect, so a later getDataCache returns null.
	/// </summary>
	public bool ExpiredTimeCache (int key)
	{
		if (cacheData.ContainsKey (key)) {
			bool v = cacheData [key].expiredTimeCache ();
			if (v) {
				clearDataCache (key);
			}
			return v;
		} else {
			return true;
		}
	}

	public void removeKungfuSoul (int key)
	{
		if (dataKungfuSoul.ContainsKey (key)) {
			dataKungfuSoul.Remove (key);
		}
	}

	/// <summary>
	/// Stored in PlayerPrefs under "star_horse_" plus the horse id and saved to disk at once;
	/// GetPointDotPhaHorse reads it back, defaulting to 0.
	/// </summary>
	public void SavePointDotPhaHorse (int idHorse, int pointStar)
	{
		string setting = "star_horse_" + idHorse;
		PlayerPrefs.SetInt (setting, pointStar);
		PlayerPrefs.Save ();
	}

	public int GetPointDotPhaHorse (int idHorse)
	{
		string setting = "star_horse_" + idHorse;
		return PlayerPrefs.GetInt (setting, 0);
	}

	/// <summary>
	/// Nulls the shared instance so that the next User or getInstance call builds a new one. Only
	/// MiniModel is reset alongside it.
	/// </summary>
	public static void Reset ()
	{
		instance = null;

		MiniModel.Reset ();
	}
}
