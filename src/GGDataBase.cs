using System.Collections.Generic;
using SimpleJSON;

/// <summary>
/// The game's read-only data (heroes, items, gems, stones, horses, kungfu...). Each table is a JSON
/// text asset of the XAssetManager.DATABASE bundle, named like the table; initData reads them all.
/// Every entry is a template: its resKey is its id, and callers copy it before changing it. The
/// getters return null for an id the data does not hold.
/// </summary>
public class GGDataBase
{
	private static GGDataBase instance;

	public Dictionary<int, HeroModel> dataHero;
	private Dictionary<int, KungFuModel> dataKungFu;
	public Dictionary<int, StoneModel> dataStone;
	private Dictionary<int, CoPhuModel> dataCophu;
	public Dictionary<int, ItemUseModel> dataItemUse;
	private Dictionary<int, ItemModel> dataItem;
	private Dictionary<int, GemModel> dataGem;
	public Dictionary<int, HorseModel> dataHorse;
	public Dictionary<int, HorseFoodModel> horseFood;
	public Dictionary<int, HorseEquipModel> horseEquip;
	/// <summary>
	/// Keyed by horse level.
	/// </summary>
	public Dictionary<int, HorseConfig> horseConfig;
	public Dictionary<int, AvatarModel> dataAvatar;
	private Dictionary<int, SkinModel> dataSkin;
	private Dictionary<int, ScrollModel> dataScroll;
	private Dictionary<int, ScrollFragmentModel> dataScrollFragment;
	public MiniGame.MGDB dataMiniGame;
	/// <summary>
	/// Hero souls needed to go up from a star, keyed by that star.
	/// </summary>
	private Dictionary<int, int> dataStar;
	public Dictionary<int, MedalModel> dataMedal;
	private Dictionary<int, VipModel> dataVip;
	private Dictionary<int, MapModel> dataMap;
	private Dictionary<int, LevelModel> dataLevel;
	private Dictionary<int, SkillMaHoaModel> dataSkillMahoa;
	/// <summary>
	/// Silver per item level, keyed by pointType; the array is indexed by quality - 1.
	/// </summary>
	private Dictionary<int, int[]> dataSilverUpgradeItem;
	public ThuAnModel thuan;

	/// <summary>
	/// Created and filled on first access, so screens reached before HomeScene (BasicHeroScene)
	/// already find the data; the DATABASE bundle must have been downloaded by then.
	/// </summary>
	public static GGDataBase getInstanse ()
	{
		if (instance == null) {
			instance = new GGDataBase ();
			instance.initData ();
		}
		return instance;
	}

	public static GGDataBase DB {
		get {
			return getInstanse ();
		}
	}

	/// <summary>
	/// Drops the instance; the next access reads the data again.
	/// </summary>
	public static void resetData ()
	{
		instance = null;
	}

	/// <summary>
	/// Reads every table again from the DATABASE bundle, replacing what was held.
	/// </summary>
	public void initData ()
	{
		dataHero = new Dictionary<int, HeroModel> ();
		foreach (JSONNode node in rows ("hero")) {
			HeroModel model = new HeroModel ();
			fillCreator (model, node);
			model.classType = node ["classType"].AsInt;
			model.hp = node ["hp"].AsInt;
			model.atk = node ["atk"].AsInt;
			model.def = node ["def"].AsInt;
			model.anger = node ["anger"].AsInt;
			model.crit = node ["crit"].AsInt;
			model.block = node ["block"].AsInt;
			model.accurate = node ["accurate"].AsInt;
			model.flee = node ["flee"].AsInt;
			model.sAtk = node ["sAtk"].AsFloat;
			model.sDef = node ["sDef"].AsFloat;
			model.sHp = node ["sHp"].AsFloat;
			model.fate = node ["fate"].AsInt;
			model.newfate = node ["newfate"].AsInt;
			model.newfatedesc = node ["newfatedesc"].Value;
			model.item = node ["item"].AsInt;
			model.itemBonus = node ["itemBonus"].AsInt;
			model.kungfu = node ["kungfu"].AsInt;
			model.kungfuBonus = node ["kungfuBonus"].AsInt;
			model.pskilldesc = node ["pskilldesc"].Value;
			model.activeSkill = readSkill (node ["activeSkill"]);
			model.normalAtk = readSkill (node ["normalAtk"]);
			dataHero.Add (model.id, model);
		}

		dataKungFu = new Dictionary<int, KungFuModel> ();
		foreach (JSONNode node in rows ("kungfu")) {
			KungFuModel model = new KungFuModel ();
			fillCreator (model, node);
			model.point = node ["point"].AsFloat;
			model.point_type = node ["point_type"].AsInt;
			model.rate = node ["rate"].AsFloat;
			model.type = node ["type"].AsInt;
			model.numberSoulRequired = node ["numberSoulRequired"].AsInt;
			dataKungFu.Add (model.id, model);
		}

		dataStone = new Dictionary<int, StoneModel> ();
		foreach (JSONNode node in rows ("stone")) {
			StoneModel model = new StoneModel ();
			fillCreator (model, node);
			model.level = node ["level"].AsInt;
			// The stone's amount at each level, from level 1 up.
			JSONArray quantities = node ["stoneQty"].AsArray;
			for (int i = 0; i < quantities.Count; i++) {
				model.stoneQty.Add (i + 1, quantities [i].AsInt);
			}
			dataStone.Add (model.id, model);
		}

		dataCophu = new Dictionary<int, CoPhuModel> ();
		foreach (JSONNode node in rows ("cophu")) {
			CoPhuModel model = new CoPhuModel ();
			fillCreator (model, node);
			model.level = node ["level"].AsInt;
			model.point = intList (node ["point"]);
			model.point_type = intList (node ["point_type"]);
			dataCophu.Add (model.id, model);
		}

		dataItemUse = new Dictionary<int, ItemUseModel> ();
		foreach (JSONNode node in rows ("item_use")) {
			ItemUseModel model = new ItemUseModel ();
			fillCreator (model, node);
			model.canUse = node ["canUse"].AsBool;
			model.classId = node ["classId"].AsInt;
			dataItemUse.Add (model.id, model);
		}

		dataItem = new Dictionary<int, ItemModel> ();
		foreach (JSONNode node in rows ("item")) {
			ItemModel model = new ItemModel ();
			fillCreator (model, node);
			model.point = node ["point"].AsFloat;
			model.pointType = node ["pointType"].AsInt;
			model.quality = node ["quality"].AsInt;
			model.classType = node ["classType"].AsInt;
			model.ratePoint = node ["ratePoint"].AsFloat;
			dataItem.Add (model.id, model);
		}

		dataGem = new Dictionary<int, GemModel> ();
		foreach (JSONNode node in rows ("gem")) {
			GemModel model = new GemModel ();
			fillCreator (model, node);
			model.point = node ["point"].AsInt;
			model.point_type = node ["point_type"].AsInt;
			dataGem.Add (model.id, model);
		}

		dataHorse = new Dictionary<int, HorseModel> ();
		foreach (JSONNode node in rows ("horse")) {
			HorseModel model = new HorseModel ();
			fillCreator (model, node);
			model.atk = node ["atk"].AsInt;
			model.crit = node ["crit"].AsInt;
			model.block = node ["block"].AsInt;
			model.flee = node ["flee"].AsInt;
			model.accurate = node ["accurate"].AsInt;
			model.skill_des = node ["skill_des"].Value;
			model.desc_horse_soul = node ["desc_horse_soul"].Value;
			model.lstPointSkill = intList (node ["lstPointSkill"]);
			model.lstFood = intList (node ["lstFood"]);
			dataHorse.Add (model.id, model);
		}

		horseFood = new Dictionary<int, HorseFoodModel> ();
		foreach (JSONNode node in rows ("horse_food")) {
			HorseFoodModel model = new HorseFoodModel ();
			fillCreator (model, node);
			model.exp = node ["exp"].AsInt;
			model.type = node ["type"].AsInt;
			model.gold = node ["gold"].AsInt;
			horseFood.Add (model.id, model);
		}

		horseEquip = new Dictionary<int, HorseEquipModel> ();
		foreach (JSONNode node in rows ("horse_equip")) {
			HorseEquipModel model = new HorseEquipModel ();
			fillCreator (model, node);
			model.gold = node ["gold"].AsInt;
			horseEquip.Add (model.id, model);
		}

		horseConfig = new Dictionary<int, HorseConfig> ();
		foreach (JSONNode node in rows ("horse_config")) {
			HorseConfig model = new HorseConfig ();
			model.levelDotPha = node ["levelDotPha"].AsInt;
			model.levelHorseRequire = node ["levelHorseRequire"].AsInt;
			model.soulHorseRequire = node ["soulHorseRequire"].AsInt;
			model.lstEquipRequire = intList (node ["lstEquipRequire"]);
			horseConfig.Add (node ["level"].AsInt, model);
		}

		dataAvatar = new Dictionary<int, AvatarModel> ();
		foreach (JSONNode node in rows ("avatar")) {
			AvatarModel model = new AvatarModel ();
			model.idAvatar = node ["idAvatar"].AsInt;
			model.nameAvatar = node ["nameAvatar"].Value;
			dataAvatar.Add (model.idAvatar, model);
		}

		// SkinModel declares its own id, resKey, name and desc, so they are set here and not
		// through fillCreator.
		dataSkin = new Dictionary<int, SkinModel> ();
		foreach (JSONNode node in rows ("skin")) {
			SkinModel model = new SkinModel ();
			model.id = node ["id"].AsInt;
			model.resKey = model.id;
			model.name = node ["name"].Value;
			model.desc = node ["desc"].Value;
			model.idHero = node ["idHero"].AsInt;
			dataSkin.Add (model.id, model);
		}

		dataScroll = new Dictionary<int, ScrollModel> ();
		foreach (JSONNode node in rows ("scroll")) {
			ScrollModel model = new ScrollModel ();
			fillCreator (model, node);
			model.m_Gold = node ["m_Gold"].AsInt;
			model.m_RequireFragment = node ["m_RequireFragment"].AsInt;
			dataScroll.Add (model.id, model);
		}

		dataScrollFragment = new Dictionary<int, ScrollFragmentModel> ();
		foreach (JSONNode node in rows ("scroll_fragment")) {
			ScrollFragmentModel model = new ScrollFragmentModel ();
			fillCreator (model, node);
			model.m_Gold = node ["m_Gold"].AsInt;
			dataScrollFragment.Add (model.id, model);
		}

		// MGDB's conversion from a string gives five new, empty tables; tab7Days is filled by
		// Quest7DayScene from the server.
		dataMiniGame = string.Empty;
		JSONNode miniGame = readAsset ("mini_game");
		fillTabs (dataMiniGame.tabMiniGame, miniGame ["tabMiniGame"]);
		fillTabs (dataMiniGame.tabBattleground, miniGame ["tabBattleground"]);
		fillTabs (dataMiniGame.tabQuanDoanh, miniGame ["tabQuanDoanh"]);

		dataStar = new Dictionary<int, int> ();
		foreach (JSONNode node in rows ("star")) {
			dataStar.Add (node ["star"].AsInt, node ["soul"].AsInt);
		}

		dataMedal = new Dictionary<int, MedalModel> ();
		foreach (JSONNode node in rows ("medal")) {
			MedalModel model = new MedalModel ();
			model.idMedal = node ["idMedal"].AsInt;
			model.nameMedal = node ["nameMedal"].Value;
			model.descMedal = node ["descMedal"].Value;
			dataMedal.Add (model.idMedal, model);
		}

		dataVip = new Dictionary<int, VipModel> ();
		foreach (JSONNode node in rows ("vip")) {
			VipModel model = new VipModel ();
			model.level = node ["level"].AsInt;
			model.koin = (long)node ["koin"].AsDouble;
			dataVip.Add (model.level, model);
		}

		dataMap = new Dictionary<int, MapModel> ();
		foreach (JSONNode node in rows ("map")) {
			MapModel model = new MapModel ();
			model.id = node ["id"].AsInt;
			model.name = node ["name"].Value;
			model.prefab = node ["prefab"].Value;
			JSONArray missions = node ["missions"].AsArray;
			for (int i = 0; i < missions.Count; i++) {
				MapMissionModel mission = new MapMissionModel ();
				mission.id = missions [i] ["id"].AsInt;
				mission.name = missions [i] ["name"].Value;
				mission.idHero = intList (missions [i] ["idHero"]).ToArray ();
				mission.exp = missions [i] ["exp"].AsInt;
				mission.silver = missions [i] ["silver"].AsInt;
				model.dataMission.Add (mission.id, mission);
			}
			dataMap.Add (model.id, model);
		}

		dataLevel = new Dictionary<int, LevelModel> ();
		foreach (JSONNode node in rows ("level")) {
			LevelModel model = new LevelModel ();
			model.level = node ["level"].AsInt;
			model.exp = (long)node ["exp"].AsDouble;
			dataLevel.Add (model.level, model);
		}

		dataSkillMahoa = new Dictionary<int, SkillMaHoaModel> ();
		foreach (JSONNode node in rows ("skill_mahoa")) {
			SkillMaHoaModel model = new SkillMaHoaModel ();
			model.id = node ["id"].AsInt;
			model.skillName = node ["skillName"].Value;
			model.desc = node ["desc"].Value;
			model.reqPoint = node ["reqPoint"].AsInt;
			model.maxLevel = node ["maxLevel"].AsInt;
			model.point = node ["point"].AsFloat;
			model.rate = node ["rate"].AsFloat;
			dataSkillMahoa.Add (model.id, model);
		}

		dataSilverUpgradeItem = new Dictionary<int, int[]> ();
		foreach (JSONNode node in rows ("silver_upgrade_item")) {
			dataSilverUpgradeItem.Add (node ["pointType"].AsInt, intList (node ["silver"]).ToArray ());
		}

		JSONNode thuAn = readAsset ("thuan");
		thuan = new ThuAnModel ();
		thuan.numberPham = thuAn ["numberPham"].AsInt;
		thuan.numberRequire = thuAn ["numberRequire"].AsInt;
		thuan.scaleCongThuMau = thuAn ["scaleCongThuMau"].AsFloat;
		thuan.scaleStreght = thuAn ["scaleStreght"].AsFloat;
		thuan.numberToStregth = thuAn ["numberToStregth"].AsInt;
		thuan.baseCong = thuAn ["baseCong"].AsFloat;
		thuan.baseThu = thuAn ["baseThu"].AsFloat;
		thuan.baseMau = thuAn ["baseMau"].AsFloat;
		thuan.baseStregth = thuAn ["baseStregth"].AsFloat;
	}

	public HeroModel getHero (int id)
	{
		// An unknown id (the upgrade screen's -1 for "no hero chosen") gives an empty model.
		return find (dataHero, id) ?? new HeroModel ();
	}

	public KungFuModel getKungFu (int id)
	{
		return find (dataKungFu, id);
	}

	public CoPhuModel getCophu (int id)
	{
		return find (dataCophu, id);
	}

	public ItemUseModel getItemUse (int id)
	{
		return find (dataItemUse, id);
	}

	public ItemModel getItem (int id)
	{
		return find (dataItem, id);
	}

	public GemModel getGem (int id)
	{
		return find (dataGem, id);
	}

	public HorseModel getHorse (int id)
	{
		return find (dataHorse, id);
	}

	public SkinModel getSkin (int id)
	{
		return find (dataSkin, id);
	}

	public ScrollModel getScroll (int id)
	{
		return find (dataScroll, id);
	}

	public ScrollFragmentModel getScrollFragment (int id)
	{
		return find (dataScrollFragment, id);
	}

	public VipModel getVip (int level)
	{
		return find (dataVip, level);
	}

	public MapModel getMap (int id)
	{
		return find (dataMap, id);
	}

	public SkillMaHoaModel getSkillMahoa (int id)
	{
		return find (dataSkillMahoa, id);
	}

	/// <summary>
	/// Souls needed to go up from this star; 0 for a star the table does not hold.
	/// </summary>
	public int getStar (int star)
	{
		int soul;
		dataStar.TryGetValue (star, out soul);
		return soul;
	}

	/// <summary>
	/// The step to the level after this one: its exp is what the current level has to fill.
	/// </summary>
	public LevelModel getLevelNext (int level)
	{
		return find (dataLevel, level + 1);
	}

	/// <summary>
	/// Mission ids run on across the maps, nine to a map.
	/// </summary>
	public MapMissionModel getMission (int idMap, int idMission)
	{
		MapModel map = getMap (idMap);
		if (map == null) {
			return null;
		}
		return find (map.dataMission, idMission);
	}

	/// <summary>
	/// The map that holds this mission, or null.
	/// </summary>
	public MapModel getMapByMission (int idMission)
	{
		foreach (MapModel map in dataMap.Values) {
			if (map.dataMission.ContainsKey (idMission)) {
				return map;
			}
		}
		return null;
	}

	/// <summary>
	/// Silver to upgrade an item from this level: the table's silver for its pointType and quality,
	/// times the level. For example pointType 0 and quality 2 (200) at level 3 cost 600. A
	/// pointType or quality the table does not hold costs 0.
	/// </summary>
	public int getSilverUpgradeItem (int pointType, int quality, int level)
	{
		int[] silver;
		if (!dataSilverUpgradeItem.TryGetValue (pointType, out silver) || quality < 1 || quality > silver.Length) {
			return 0;
		}
		return silver [quality - 1] * level;
	}

	private static T find<T> (Dictionary<int, T> table, int id) where T : class
	{
		T model;
		table.TryGetValue (id, out model);
		return model;
	}

	private static JSONNode readAsset (string name)
	{
		return JSON.Parse (XAssetManager.Instance.getTextAsset (XAssetManager.DATABASE, name).text);
	}

	/// <summary>
	/// The rows of a table asset, which holds a JSON array of objects.
	/// </summary>
	private static List<JSONNode> rows (string name)
	{
		JSONArray array = readAsset (name).AsArray;
		List<JSONNode> result = new List<JSONNode> ();
		for (int i = 0; i < array.Count; i++) {
			result.Add (array [i]);
		}
		return result;
	}

	/// <summary>
	/// A template's resKey is its id.
	/// </summary>
	private static void fillCreator (Creator model, JSONNode node)
	{
		model.id = node ["id"].AsInt;
		model.resKey = model.id;
		model.name = node ["name"].Value;
		model.desc = node ["desc"].Value;
	}

	/// <summary>
	/// data is the skill's effect list, kept as JSON text for BattleModel.addHeroSkill.
	/// </summary>
	private static HeroSkill readSkill (JSONNode node)
	{
		HeroSkill skill = new HeroSkill ();
		skill.name = node ["name"].Value;
		skill.desc = node ["desc"].Value;
		skill.file = node ["file"].Value;
		skill.skillImage = node ["skillImage"].Value;
		skill.data = node ["data"].ToString ();
		return skill;
	}

	private static List<int> intList (JSONNode node)
	{
		JSONArray array = node.AsArray;
		List<int> result = new List<int> ();
		for (int i = 0; i < array.Count; i++) {
			result.Add (array [i].AsInt);
		}
		return result;
	}

	private static void fillTabs (Dictionary<int, string> tabs, JSONNode node)
	{
		JSONArray array = node.AsArray;
		for (int i = 0; i < array.Count; i++) {
			tabs.Add (array [i] ["id"].AsInt, array [i] ["name"].Value);
		}
	}
}
