/*
 * Keeps one battle's state in a lazily created singleton and turns battle data into input for a
 * PVPMode simulator. Data in MODE_HAS_INPUT is a prepared battle: teams and a fixed random list go
 * into a fresh simulator, and simulate then plays one turn per call, using recorded inputs when
 * replaying. Other data is a finished result, whose attacks are unpacked at once into lstAttack
 * along with marks for fallen heroes. A static queue with a cursor chains several battles. A
 * parseData variant must run before simulate, which relies on mode and, for replays, on the stored
 * inputs.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using battle.common;
using battle.dependence.entity;
using battle.common.entity;
using melrano;
using SimpleJSON;
using battle.dependence;

public class BattleModel : AModel
{
	public static int BATTLE_EPISODE = 1;
	public static int BATTLE_GAME_THREE_KINHDOM = 2;
	public static int BATTLE_KUNGFU_WAR = 3;
	public static int BATTLE_CLAN_BOSS = 4;
	public static int BATTLE_PVP = 5;
	public static int BATTLE_ARENA = 6;

	/// <summary>
	/// Cursor into the queued battles. -1 means none has been taken, and GetNextBattleInfo raises
	/// it before reading, so the first call returns element 0. Being static, it outlives the
	/// instance when resetData is called with false.
	/// </summary>
	private static int mIndexCurrentBattle = -1;

	/// <summary>
	/// SetListBattleFight stores the caller's list object itself, so ResetListBattleFight, which
	/// clears it in place, also empties that caller's list.
	/// </summary>
	private static List<PbBattleInfo> mLstNextBattleInfo = new List<PbBattleInfo>();

	public bool autoSkill;

	public PopupLiendauResult.LienDauResult mLienDauPvpResult;
	public bool mustAuto;

	public long silverPerHero;
	public string nameTeam1 = string.Empty;

	public string nameTeam2 = string.Empty;
	/// <summary>
	/// list HeroModel team 1
	/// </summary>
	public List<HeroModel> lstTeam1 = new List<HeroModel> ();
	/// <summary>
	/// list HeroModel team 2
	/// </summary>
	public List<HeroModel> lstTeam2 = new List<HeroModel>();
	/// <summary>
	/// list hro attack for battle result .
	/// </summary>
	public List<HeroAttackModel> lstAttack = new List<HeroAttackModel>();

	public int serviceVerifyId;

	public int battleId;

	public static BattleModel instance;

	/// <summary>
	/// parseData in input mode and parseBattlePvpTest replace this simulator, while the result
	/// overload only changes its maxRound.
	/// </summary>
	public PVPMode mode = (PVPMode)BattleUtil.getBattleSimulate ();

	public int turn;

	public bool isWin;

	public object dataInfor;

	public int battleType;

	/// <summary>
	/// Copied from the battle data's mode. MODE_HAS_INPUT selects the prepared-battle path in
	/// parseData, and any other value selects the finished-result path.
	/// </summary>
	public int modeType;
	public const int MODE_REPLAY = 0;
	public const int MODE_HAS_INPUT = 1;
	public int attackerId;

	public bool isReplay;

	public bool isLogRelay;

	/// <summary>
	/// Set only by parseDataReplay for input-mode data, and read by simulate while isReplay is
	/// true.
	/// </summary>
	private List<PbInput> aInput;

	private int pbInputIndex;

	public float speedGame = 1;

	/// <summary>
	/// Nine position slots per team. A slot is set to 1 when a result attack leaves that hero with
	/// exactly 0 hp, and a new instance made after resetData starts with all zeros.
	/// </summary>
	public int[] lstTeamDead1 = new int[9];
	public int[] lstTeamDead2 = new int[9];

	public string backScene = "HomeScene";

	/// <summary>
	/// Settings are keyed by user id, so UserModel must already hold baseInfo. Speed defaults to 1
	/// and auto skill defaults to on, and only a stored 0 turns it off.
	/// </summary>
	public BattleModel ()
	{
		speedGame = PlayerPrefs.GetFloat ("Speed" + UserModel.getInstance ().baseInfo.id, 1);

		int temp = PlayerPrefs.GetInt ("Auto" + UserModel.getInstance ().baseInfo.id, 1);

		if (temp == 0) {
			autoSkill = false;
		} else {
			autoSkill = true;
		}
	}

	/// <summary>
	/// Gets the instance.
	/// </summary>
	/// <returns>The instance.</returns>
	public static BattleModel getInstance ()
	{
		// Team names are set only when the instance is created. Later calls keep whatever callers
		// assigned, such as the enemy name from parseDataReplay.
		if (instance == null) {
			instance = new BattleModel ();
			
			instance.nameTeam1 = UserModel.getInstance ().baseInfo.screenname;
			instance.nameTeam2 = "Quái";
		}
		return instance;
	}

	/// <summary>
	/// Writes the same two keys the constructor reads, storing auto skill as 1 or 0.
	/// </summary>
	public void saveSetting ()
	{
		PlayerPrefs.SetFloat ("Speed" + UserModel.getInstance ().baseInfo.id, speedGame);

		int temp = 0;
		if (autoSkill) {
			temp = 1;
		} else {
			temp = 0;
		}
		PlayerPrefs.SetInt ("Auto" + UserModel.getInstance ().baseInfo.id, temp);
	}

	/// <summary>
	/// Dropping the singleton makes the next getInstance build a fresh one that re-reads saved
	/// settings. Pass false to keep the battle queue and its cursor.
	/// </summary>
	public static void resetData (bool resetListBattleNext = true)
	{
		instance = null;
		
		if (resetListBattleNext) ResetListBattleFight ();
		
		BattleResultModel.resetData ();
	}

	public static void ResetListBattleFight ()
	{
		mLstNextBattleInfo.Clear ();
		
		mIndexCurrentBattle = -1;
	}

	public static void SetListBattleFight (List<PbBattleInfo> lstBattleInfo)
	{
		mIndexCurrentBattle = -1;
		
		mLstNextBattleInfo = lstBattleInfo;
	}

	public static void PrintNextBattleState ()
	{
		Debug.Log ("--- Index current battle : " + mIndexCurrentBattle);
		Debug.Log ("--- Size list battle : " + mLstNextBattleInfo.Count);
	}

	/// <summary>
	/// True while the cursor is below the last index. With three battles, cursors -1, 0 and 1 give
	/// true; after the third GetNextBattleInfo the cursor is 2 and this returns false.
	/// </summary>
	public static bool HasNextBattle ()
	{
		if (mLstNextBattleInfo.Count == 0)
			return false;
		if (mIndexCurrentBattle < mLstNextBattleInfo.Count - 1)
			return true;
		return false;
	}

	/// <summary>
	/// The cursor keeps moving on every call, even past the end, so each call after the last battle
	/// returns null.
	/// </summary>
	public PbBattleInfo GetNextBattleInfo ()
	{
		mIndexCurrentBattle++;
		if (mIndexCurrentBattle > mLstNextBattleInfo.Count - 1)
			return null;
		return mLstNextBattleInfo [mIndexCurrentBattle];
	}

	/// <summary>
	/// Input-mode data is parsed a second time to take the recorded inputs, which parseData does
	/// not keep. The replay flag and the enemy name are written on the singleton.
	/// </summary>
	public void parseDataReplay (PbBattleInfo infor)
	{
		parseData (infor);
		
		if (modeType == MODE_HAS_INPUT) {
			PbBattlePrepare prepare = GGHttpRequest.parse<PbBattlePrepare> (infor.data);
			aInput = prepare.inputs;
		} 
		
		getInstance ().isReplay = true;
		getInstance ().nameTeam2 = UserModel.getInstance ().enemyName;
	}

	/// <summary>
	/// Gathers every position recorded for curTurn, scanning from pbInputIndex and assuming inputs
	/// are sorted by turn. Turns [1, 2, 2, 4] with curTurn 2 and start 0 skip entry 0, merge
	/// entries 1 and 2, and stop at entry 3. An empty list gives an empty ClientInput. A non-empty
	/// list needs pbInputIndex below its count, because the loop reads before it tests.
	/// </summary>
	public ClientInput getInput (List<PbInput> aInput, int curTurn, int pbInputIndex)
	{
		ClientInput clientInput = new ClientInput ();

		if (aInput.Count != 0) {
			do {
				if (aInput [pbInputIndex].turn == curTurn) {
					for (int i = 0; i < aInput [pbInputIndex].aPos.Count; i++) {
						clientInput.aPos.Add (aInput [pbInputIndex].aPos [i]);
					}
					pbInputIndex++;
				} else if (aInput [pbInputIndex].turn > curTurn) {
					break;
				} else {
					pbInputIndex++;
				}
			} while(pbInputIndex < aInput.Count);
		}
		return clientInput;
	}

	/// <summary>
	/// Marks a re-attack when the stage is below the user's current mission, picks the return
	/// scene, makes the user the attacker, and records map and stage on the hidden result model.
	/// </summary>
	public void parseDataWorld (PbBattleInfo mBattleHero, int stageId, int mapId)
	{
		parseData (mBattleHero);

		if (stageId < UserModel.User.mapNow.idMission) {
				BattleResultModel.getInstance().isReAttackMission = true;
		}

		if (WorldMapScene.isShowMapStone) {
			getInstance ().backScene = "EquipScene";
		} else {
			getInstance ().backScene = "WorldMapScene";
			
		}
		
		getInstance ().attackerId = UserModel.User.baseInfo.id;
	
		BattleResultModel.getInstance ().isShow = false;
		BattleResultModel.getInstance ().mapId = mapId;
		BattleResultModel.getInstance ().stageId = stageId;
	}

	/// <summary>
	/// Each hand-made hero goes into a nine-slot array at its position, which must be 0 to 8.
	/// </summary>
	public void parseBattlePvpTest (HeroBattleModel[] team1, HeroBattleModel[] team2)
	{
		mode = (PVPMode)BattleUtil.getBattleSimulate ();
		
		HeroBattleEntity[] team1Entity = new HeroBattleEntity[9];
		HeroBattleEntity[] team2Entity = new HeroBattleEntity[9];
		
		for (int i = 0; i < team1.Length; i++) {
			team1Entity [team1 [i].position] = getHeroEnityTest (1, team1 [i]);
		}
		
		for (int i = 0; i < team2.Length; i++) {
			team2Entity [team2 [i].position] = getHeroEnityTest (2, team2 [i]);
		}
		
		mode.setTeam (true, team1Entity);
		mode.setTeam (false, team2Entity);
		
		getInstance ().modeType = 1;
		
		List<int?>aInt = new List<int?> ();
		int[] lstTest = new int[]{43,2,63,58,21,55,40,11,26,21,23,71,31,52,71,76,83,35,60,68,38,1,83,41,15,76,6,77,28,65,83,36,4,62,21,14,16,
			37,81,69,0,22,34,81,32,41,91,47,24,16};
		// Unity's integer Range excludes its maximum, so each of the 50 values lies from 0 to 98.
		for (int i = 0; i < 50; i++) {
			int? b = lstTest [i];
			b = UnityEngine.Random.Range (0, 99);
			aInt.Add (b);
		}
		
		mode.angerHasTurn = false;
		mode.Random = aInt;
		mode.maxRound = 20;
		mode.battleType = 0;
	}
	
	/// <summary>
	/// Type 3 entries become passive flags or values on the hero and stay out of the skill; a type
	/// 3 entry with an unlisted effect_type is dropped. All other entries form one HeroSkillEntity
	/// appended to aSkill. For example, a single entry with type 3, effect_type 6, percent 20 and
	/// anim 2 sets buffAtkPercent 20 and buffAtkTurn 2, then appends a skill with no effects. A
	/// null string adds no skill, though aSkill is still created.
	/// </summary>
	public void addHeroSkill (HeroBattleEntity heroEntity, string aSkill)
	{
		if (heroEntity.aSkill == null)
			heroEntity.aSkill = new List<HeroSkillEntity> ();
		List<BattleEffectEntity> aEffect = new List<BattleEffectEntity> ();
		if (aSkill != null) {
			JSONNode node = JSON.Parse (aSkill);
			JSONArray array = node.AsArray;
			BattleEffectEntity[] dataReplay = new BattleEffectEntity[array.Count];
			for (int i = 0; i < array.Count; i++) {
				dataReplay [i] = new BattleEffectEntity ();
				dataReplay [i].type = array [i] ["type"].AsInt;
				dataReplay [i].effect_type = array [i] ["effect_type"].AsInt;
				dataReplay [i].anim = array [i] ["anim"].AsInt;
				dataReplay [i].percent = array [i] ["percent"].AsInt;
				dataReplay [i].opponent = array [i] ["opponent"].AsInt;
				dataReplay [i].number = array [i] ["number"].AsInt;
				JSONArray arrayInfo = array [i] ["infor"].AsArray;
				dataReplay [i].infor = new int[arrayInfo.Count];
				for (int j = 0; j < arrayInfo.Count; j++) {
					dataReplay [i].infor [j] = arrayInfo [j].AsInt;
				}
			}
			for (int i = 0; i < dataReplay.Length; i++) {
				BattleEffectEntity effect = dataReplay [i];
				if (effect.type == 3) {
					if (effect.effect_type == 1) {
						heroEntity.reflectDmgPercentBySkill = effect.percent;
					} else if (effect.effect_type == 2) {
						heroEntity.noEffectWhenAngher = true;
					} else if (effect.effect_type == 3) {
						heroEntity.critByLoseHp = true;
					} else if (effect.effect_type == 4) {
						heroEntity.increasePercentWhenAnger = effect.percent;
					} else if (effect.effect_type == 5) {
						heroEntity.fightBackWhenAnger = true;
					} else if (effect.effect_type == 6) {
						heroEntity.buffAtkPercent = effect.percent;
						heroEntity.buffAtkTurn = effect.anim;
					} else if (effect.effect_type == 7) {
						heroEntity.isUnlimitedBuff = true;
					}
				} else {
					aEffect.Add (effect);
				}
			}
			HeroSkillEntity aHeroSkill = new HeroSkillEntity (aEffect, 1, 1);
			heroEntity.aSkill.Add (aHeroSkill);
		}
	}

	/// <summary>
	/// GGDataBase supplies the class and both skills. The normal attack is added first, so when
	/// both skills have data, aSkill[0] is the normal attack and aSkill[1] is the active skill.
	/// </summary>
	public HeroBattleEntity getHeroBattleEntity (int team, PbBattleHero hero)
	{
		HeroModel tempHero = GGDataBase.getInstanse ().getHero (hero.heroId);
		HeroBattleEntity heroEntity = new HeroBattleEntity ();
		heroEntity.isPvp = true;
		heroEntity.id = hero.heroId;
		heroEntity.heroClass = tempHero.classType;
		heroEntity.horseId = hero.horseId;
		
		//When replay will get skin in PBHero
		heroEntity.skinId = hero.skin;
		heroEntity.star = hero.overStar;
		
		string log = "Hero id = " + tempHero.id + " name = " + tempHero.name + " Position = " + hero.pos + " horseId =" + hero.horseId;
		
		for(int i=0; i<hero.point.Count; i++) {
			heroEntity.point[i] = hero.point[i];
		}
		
		log += " CLASS = " + heroEntity.heroClass;
		log += " ATTACK = " + heroEntity.point [0];
		log += " DEF = " + heroEntity.point [1];
		log += " HP = " + heroEntity.point [2];
		log += " BAOKICH = " + heroEntity.point [3];
		log += " PHONGBAO = " + heroEntity.point [4];
		log += " CHINHXAC = " + heroEntity.point [5];
		log += " NETRANH = " + heroEntity.point [6];
		log += " ANGER = " + heroEntity.point [7];
		
		Debug.Log (log);
		
			// Replaced by a new array copied from the data, so its length follows the data rather
			// than the entity's default.
			heroEntity.point = hero.point.ToArray ();
			// The entity reads its full health from maxHp; the server sends it as the MAX_HP point.
			heroEntity.maxHp = heroEntity.point [BattleConfig.MAX_HP];
		
		heroEntity.team = team;
		heroEntity.pos = hero.pos;
		addHeroSkill (heroEntity, tempHero.normalAtk.data);
		addHeroSkill (heroEntity, tempHero.activeSkill.data);
		heroEntity.sSkill = hero.sSkill.ToArray ();
		heroEntity.specPoint = hero.specPoint.ToArray ();
		
		return heroEntity;
	}


	/// <summary>
	/// Besides slots 0 to 7, anger also goes to slot 8, and the stats are written again to slots 9
	/// to 15: atk 9, def 10, hp 11, flee 12, accurate 13, crit 14, block 15.
	/// </summary>
	public HeroBattleEntity getHeroEnityTest (int teamId, HeroBattleModel mHeroBattle)
	{
		HeroBattleEntity heroEntity = new HeroBattleEntity ();	
		heroEntity.isPvp = true;
		heroEntity.id = mHeroBattle.heroId;
		HeroModel tempHero = GGDataBase.getInstanse ().getHero (mHeroBattle.heroId);
		heroEntity.star = mHeroBattle.star;
		heroEntity.heroClass = tempHero.classType;
		heroEntity.point [2] = mHeroBattle.hp;
		heroEntity.point [0] = mHeroBattle.atk;
		heroEntity.point [1] = mHeroBattle.def;
		heroEntity.point [3] = mHeroBattle.crit;
		heroEntity.point [4] = mHeroBattle.block;
		heroEntity.point [5] = mHeroBattle.accurate;
		heroEntity.point [6] = mHeroBattle.flee;
		
		Debug.Log (tempHero.name + " " + mHeroBattle.flee);
		heroEntity.team = teamId;
		heroEntity.pos = mHeroBattle.position;
		heroEntity.point [7] = mHeroBattle.anger;
		heroEntity.point [8] = mHeroBattle.anger;
		heroEntity.point [0 + 8 + 3] = mHeroBattle.hp;
		heroEntity.point [1 + 8] = mHeroBattle.atk;
		heroEntity.point [2 + 8] = mHeroBattle.def;
		heroEntity.point [10 + 2] = mHeroBattle.flee;
		heroEntity.point [11 + 2] = mHeroBattle.accurate;
		heroEntity.point [12 + 2] = mHeroBattle.crit;
		heroEntity.point [13 + 2] = mHeroBattle.block;
		addHeroSkill (heroEntity, tempHero.normalAtk.data);
		addHeroSkill (heroEntity, tempHero.activeSkill.data);
		
		return heroEntity;
	}

	/// <summary>
	/// turn is advanced first, so on a fresh instance the first call plays turn 1. In replay, the
	/// recorded inputs for that turn replace lstInput. A null simulator result leaves lstAttack
	/// empty.
	/// </summary>
	public void simulate (ClientInput lstInput)
	{
		IList<HeroAttackEntity> attackEntity = new List<HeroAttackEntity> ();
		turn++;

		if (getInstance ().isReplay) {
			attackEntity = mode.simulate (getInput (aInput, turn, pbInputIndex));
		} else {
			attackEntity = mode.simulate (lstInput);
		}
		
		lstAttack.Clear ();
		Debug.Log ("====== List action =====");
		
		if (attackEntity != null) {
			for (int i = 0; i < attackEntity.Count; i++) {
				HeroAttackEntity item2 = attackEntity [i];
				Debug.Log ("==============================================================================turn " + turn);

				HeroAttackModel hero = new HeroAttackModel ();
				hero.teamId = item2.team;
				hero.posHero = item2.pos;
				hero.actAttackId = item2.atkType;
				hero.round = item2.round;
				
				// A summoned hero gets only team, position, id, hp in point[2], anger in point[7],
				// and its class from the database.
				if (item2.atkType == HeroAttackModel.SUMMON) {
					for (int j = 0; j < item2.callHero.Count; j++) {
						HeroBattleEntity heroe = new HeroBattleEntity ();
						heroe.team = item2.callHero [j].team;
						heroe.pos = item2.callHero [j].pos;
						heroe.id = item2.callHero [j].id;
						heroe.point [2] = item2.callHero [j].hp;	
						heroe.heroClass = GGDataBase.getInstanse ().getHero (item2.callHero [j].id).classType;
						
						heroe.point [7] = item2.callHero [j].anger;
						Debug.Log ("call " + item2.callHero [j].pos);
						hero.heroSumon.Add (heroe);
					}
				}
				
				Debug.Log ("team = " + hero.teamId + " pos hero = " + hero.posHero + " action = " + hero.actAttackId);
				Debug.Log ("====== List Hit  me=====");
				for (int j = 0; j < item2.myTeam.Count; j++) {
					HeroHitModel heroHit = new HeroHitModel ();
					heroHit.posHero = item2.myTeam [j].pos;
					heroHit.typeHit = item2.myTeam [j].atkType;
					heroHit.effHealth = item2.myTeam [j].effectHp;
					heroHit.currentHealth = item2.myTeam [j].hp;
					heroHit.typeEffect = item2.myTeam [j].effectType;
					heroHit.stamina = item2.myTeam [j].anger;
					hero.lstActionHeroMe.Add (heroHit);
					Debug.Log (" pos hero = " + heroHit.posHero + " type hit = " + heroHit.typeHit + " effHP = " + heroHit.effHealth + " hp =" + heroHit.currentHealth + " typeEff = " + heroHit.typeEffect + " statmina =" + heroHit.stamina);
				}
				
				Debug.Log ("====== List Hit =====");
				
				for (int j = 0; j < item2.oppTeam.Count; j++) {
					HeroHitModel heroHit = new HeroHitModel ();
					heroHit.posHero = item2.oppTeam [j].pos;
					heroHit.typeHit = item2.oppTeam [j].atkType;
					heroHit.effHealth = item2.oppTeam [j].effectHp;
					heroHit.currentHealth = item2.oppTeam [j].hp;
					heroHit.typeEffect = item2.oppTeam [j].effectType;
					heroHit.stamina = item2.oppTeam [j].anger;
					heroHit.changePos = item2.oppTeam [j].changePos;
					hero.lstActionHero.Add (heroHit);
					Debug.Log (" pos hero = " + heroHit.posHero + " type hit = " + heroHit.typeHit + " effHP = " + heroHit.effHealth + " hp =" + heroHit.currentHealth + " typeEff = " + heroHit.typeEffect + " statmina =" + heroHit.stamina);
				}

				Debug.Log ("====== List remove eff ===== " + item2.statusEffect.Count);
				// Entries come as flat triples of team, position and type, so the count must be a
				// multiple of 3. A negative type is logged as a removal and any other type as an
				// addition.
				for (int j = 0; j < item2.statusEffect.Count; j += 3) {
					HeroRemoveEffect heroRemove = new HeroRemoveEffect ();
					heroRemove.team = (int)item2.statusEffect [j];
					heroRemove.pos = (int)item2.statusEffect [j + 1];
					heroRemove.typeEff = (int)item2.statusEffect [j + 2];
					hero.lstEffectRemove.Add (heroRemove);
					if (heroRemove.typeEff < 0) {
						Debug.Log ("Remove Effect team = " + heroRemove.team + " pos = " + heroRemove.pos + " type eff = " + heroRemove.typeEff);
					} else {
						Debug.Log ("Add Effect team = " + heroRemove.team + " pos = " + heroRemove.pos + " type eff = " + heroRemove.typeEff);
					}
				}
				lstAttack.Add (hero);
			}
		} else {
			Debug.Log ("Het Van " + lstAttack.Count);
		}
	}

	/// <summary>
	/// Heroes are placed by pos, which must be 0 to 8. Unlike the result path, this path does not
	/// clear the team or attack lists.
	/// </summary>
	public void parseData (PbBattleInfo info)
	{
		modeType = info.mode;
		Debug.Log (modeType);
		if (modeType == MODE_HAS_INPUT) {
			PbBattlePrepare battle = GGHttpRequest.parse<PbBattlePrepare> (info.data);
			
			battleType = battle.battleType;

			silverPerHero = battle.heroSilver;

			mustAuto = battle.autoMode == 1 ? true : false;

			mode = (PVPMode)BattleUtil.getBattleSimulate ();
			
			List<int?>aInt = new List<int?> ();
			for (int i = 0; i < battle.ranInt.Count; i++) {
				aInt.Add (battle.ranInt [i]);
			}
			
			mode.angerHasTurn = false;
			mode.Random = aInt;
			mode.maxRound = battle.numberRound;
			attackerId = battle.attackId;
			battleId = battle.battleId;
			serviceVerifyId = battle.serviceVerify;
			
			HeroBattleEntity[] team1Entity = new HeroBattleEntity[9];
			HeroBattleEntity[] team2Entity = new HeroBattleEntity[9];
			
			Debug.Log ("List hero team 1 =====================================");
			foreach (PbBattleHero hero in battle.team1) {
				team1Entity [hero.pos] = getHeroBattleEntity (1, hero);
			}
			
			Debug.Log ("List hero team 2 =====================================");
			foreach (PbBattleHero hero in battle.team2) {
				team2Entity [hero.pos] = getHeroBattleEntity (2, hero);
			}
			
			mode.setTeam (true, team1Entity);
			mode.setTeam (false, team2Entity);
			
			mode.battleType = battle.battleType;
		} else {
			PbBattleResult battle = GGHttpRequest.parse<PbBattleResult> (info.data);
			parseData (battle);
		}
	}
	
	/// <summary>
	/// Auto play is always forced here. Any exception is logged and ends parsing, leaving lstAttack
	/// with the attacks converted so far.
	/// </summary>
	public void parseData (PbBattleResult battle)
	{
		BattleResultModel.getInstance ().result = battle;

		lstTeam1.Clear ();
		lstTeam2.Clear ();
		lstAttack.Clear ();

		getInstance ().silverPerHero = battle.heroSilver;

		if (battle.teamWin == 1) {
			getInstance ().isWin = true;
		} else {
			getInstance ().isWin = false;
		}
		
		attackerId = battle.attackId;
		Debug.Log ("---------- attackerId   " + attackerId + " | USER ID: " + UserModel.User.baseInfo.id);
		battleId = battle.battleId;

			mustAuto = true;

		mode.maxRound = battle.maxRound;
		battleType = battle.battleType;
		try {
			
			HeroBattleEntity[] team1Entity = new HeroBattleEntity[9];
			HeroBattleEntity[] team2Entity = new HeroBattleEntity[9];
			
			Debug.Log ("List hero team 1 ===================================== " + battle.team1.Count);
			foreach (PbBattleHero hero in battle.team1) {
				team1Entity [hero.pos] = getHeroBattleEntity (1, hero);
			}
			
			Debug.Log ("List hero team 2 =====================================" + battle.team2.Count);
			foreach (PbBattleHero hero in battle.team2) {
				team2Entity [hero.pos] = getHeroBattleEntity (2, hero);
			}
			
			mode.setTeam (true, team1Entity);
			mode.setTeam (false, team2Entity);
			
			Debug.Log ("====== List action ===== " + battle.aAttack.Count);
			// turn counts attacks here and ends one above their number; with 3 attacks it is 4
			// after the loop.
			turn = 1;
			for (int i = 0; i < battle.aAttack.Count; i++) {
				PbHeroAttack item2 = battle.aAttack [i];
				Debug.Log ("==============================================================================turn " + turn++);
				HeroAttackModel hero = new HeroAttackModel ();
				hero.teamId = item2.team;
				hero.posHero = item2.pos;
				hero.actAttackId = item2.atkType;
				hero.round = item2.round;
				
				if (item2.atkType == HeroAttackModel.SUMMON) {
					for (int j = 0; j < item2.callHero.Count; j++) {
						HeroBattleEntity heroe = new HeroBattleEntity ();
						heroe.team = item2.callHero [j].team;
						heroe.pos = item2.callHero [j].pos;
						heroe.id = item2.callHero [j].id;
						heroe.point [2] = item2.callHero [j].hp;	
						heroe.heroClass = GGDataBase.getInstanse ().getHero (item2.callHero [j].id).classType;
						
						heroe.point [7] = item2.callHero [j].anger;
						Debug.Log ("call " + item2.callHero [j].pos);
						hero.heroSumon.Add (heroe);
					}
				}
				
				Debug.Log ("team = " + hero.teamId + " pos hero = " + hero.posHero + " action = " + hero.actAttackId);
				Debug.Log ("====== List Hit  me=====");
				for (int j = 0; j < item2.myTeam.Count; j++) {
					HeroHitModel heroHit = new HeroHitModel ();
					heroHit.posHero = item2.myTeam [j].pos;
					heroHit.typeHit = item2.myTeam [j].atkType;
					heroHit.effHealth = item2.myTeam [j].effectHp;
					heroHit.currentHealth = item2.myTeam [j].hp;
					heroHit.typeEffect = item2.myTeam [j].effectType;
					heroHit.stamina = item2.myTeam [j].anger;
					hero.lstActionHeroMe.Add (heroHit);
					Debug.Log (" pos hero = " + heroHit.posHero + " type hit = " + heroHit.typeHit + " effHP = " + heroHit.effHealth + " hp =" + heroHit.currentHealth + " typeEff = " + heroHit.typeEffect + " statmina =" + heroHit.stamina);
				}
				
				Debug.Log ("====== List Hit =====");
				
				for (int j = 0; j < item2.oppTeam.Count; j++) {
					HeroHitModel heroHit = new HeroHitModel ();
					heroHit.posHero = item2.oppTeam [j].pos;
					heroHit.typeHit = item2.oppTeam [j].atkType;
					heroHit.effHealth = item2.oppTeam [j].effectHp;
					heroHit.currentHealth = item2.oppTeam [j].hp;
					heroHit.typeEffect = item2.oppTeam [j].effectType;
					heroHit.stamina = item2.oppTeam [j].anger;
					heroHit.changePos = item2.oppTeam [j].changePos;
					hero.lstActionHero.Add (heroHit);
					Debug.Log (" pos hero = " + heroHit.posHero + " type hit = " + heroHit.typeHit + " effHP = " + heroHit.effHealth + " hp =" + heroHit.currentHealth + " typeEff = " + heroHit.typeEffect + " statmina =" + heroHit.stamina);
					//Kiem tra hero chet
					if(hero.teamId == 1) {
						if(heroHit.currentHealth == 0) {
							lstTeamDead2[heroHit.posHero] = 1;
						}
					} else {
						if(heroHit.currentHealth == 0) {
							lstTeamDead1[heroHit.posHero] = 1;
						}
					}
				}

				Debug.Log ("====== List remove eff ===== " + item2.statusEffect.Count);
				// Every entry is logged as a removal here, whatever its type.
				for (int j = 0; j < item2.statusEffect.Count; j += 3) {
					HeroRemoveEffect heroRemove = new HeroRemoveEffect ();
					heroRemove.team = item2.statusEffect [j];
					heroRemove.pos = item2.statusEffect [j + 1];
					heroRemove.typeEff = item2.statusEffect [j + 2];
					hero.lstEffectRemove.Add (heroRemove);
					Debug.Log ("Remove Effect team = " + heroRemove.team + " pos = " + heroRemove.pos + " type eff = " + heroRemove.typeEff);
				}
				lstAttack.Add (hero);
			}
		} catch (Exception e) {
			Debug.Log (e.Message);
		}
	}
}
