/*
 * Holds one hero's combat state and resolves the buffs, debuffs and hits aimed at it. Stats live
 * in the point array, which keeps current and base values side by side. Percentage modifiers live
 * in specPoint. Timed effects are kept in mEffect as lists of EffectCount, each with a percent and
 * a remaining count. beBuff rolls each incoming skill through mode.nextRand(), logs a visible
 * status into the caller's builder.statusEffect as (team, pos, id) triples, then stores an
 * EffectCount or calls buffPoint. The checkBuff*Effect methods, reached through removeEffect, fold
 * those stored percents back into the current stats. beAttack runs a hit through miss, crit,
 * defence, bonus, HP loss, anger and reflect or life-steal steps in a fixed order.
 */
namespace battle.common.entity
{
	using System.Collections.Generic;

	using battle.dependence;
	using battle.dependence.entity;


	/// <summary>
	/// Other heroes read and write this object's public arrays directly, for example through
	/// aNearHero entries in Atk and beAttack.
	/// </summary>
	public class HeroBattleEntity
	{
	  // Xét chi số crit dựa theo hp đối thủ. Dùng cho chi số crit. Nếu hp bé hơn hoặc bằng sSkill[0] thì crit băng 100
	  public const int SSKILL_CRIT_BASE_HP = 0;
	  // Xét chi số sleep dựa theo tỷ lệ sSkill[1]
	  public const int SSKILL_SLEEP = 1;
	  // Xét luôn dùng skill
	  public const int SSKILL_ALWAYS_SKILL = 2;
	  // Giảm sát thương nếu bị tấn công bằng skill area
	  public const int SSKILL_REDUCE_AREA_SKILL = 3;
	  // So với max miss là 1000, normal là 300.
	  public const int MAX_FLEE = 1000;
	  // So với max accure là 1000, normal là 300.
	  public const int MAX_ACCURATE = 1000;
	  // So với max crit là 500, normal là 150.
	  public const int MAX_CRIT = 500;
	  // So với max block là 1000, normal là 200.
	  public const int MAX_BLOCK = 1000;
	  // Hút máu
	  public const int LIFE_STEAL = 0;
	  // Phản sát thương
	  public const int REFLECT_DAMAGE = 1;
	  // nhiễm độc
	  public const int POISON = 2;
	  // pha mien chong
	  public const int SPEC_NORMAL_ATK = 3;
	  // tang buff atk/def
	  public const int SPEC_INCREASE_BUFF_ATK_DEF = 4;
	  // tang %sat thuong
	  public const int SPEC_ADD_SKILL_DAMAGE = 5;
	  // tang sat thuong danh thuong
	  public const int SPEC_ADD_ATTACK_DAMAGE = 6;
	  // tang sat thuong danh thuong
	  public const int SPEC_ADD_CRIT_ATTACK_DAMAGE = 7;
	  // tang sat thuong danh thuong
	  public const int SPEC_ADD_AREA_ATTACK_DAMAGE = 8;
	  // tang sat thuong danh thuong
	  public const int SPEC_ADD_ONE_TARGET_ATTACK_DAMAGE = 9;
	  // tang sat thuong danh thuong
	  public const int SPEC_ADD_COLUMN_ATTACK_DAMAGE = 10;
	  // tang sat thuong danh thuong
	  public const int SPEC_DECREASE_BUFF_ATK_DEF = 11;
	  // pha mien chong
	  public const int SPEC_PHA_GIAP = 12;
	  // sát thương chuẩn
	  public const int SPEC_SAT_THUONG_CHUAN = 13;
	  // miễn chống
	  public const int SPEC_MIEN_CHONG = 14;

	  /// <summary>
	  /// Current-stat indexes into point. ATTACK, DEF, BAOKICH, PHONGBAO, CHINHXAC and NETRANH each
	  /// have a BASE_ counterpart, and the checkBuff*Effect methods rebuild the current value as
	  /// base plus the summed effect percents.
	  /// </summary>
	  public const int ATTACK = 0;
	  public const int DEF = 1;
	  public const int HP = 2;
	  public const int BAOKICH = 3;
	  public const int PHONGBAO = 4;
	  public const int CHINHXAC = 5;
	  public const int NETRANH = 6;

	  /// <summary>
	  /// Anger (point[7]) is held between 0 and 100, and several branches test for exactly 100.
	  /// BASE_HP is the cap used by addHp. BASE_PHONGBAO's value 15 is also reused as an mEffect
	  /// key by beBuff case 13 and checkBonusDamage.
	  /// </summary>
	  public const int ANGER = 7;
	  public const int ANGER_RATE = 8;
	  public const int BASE_ATTACK = 9;
	  public const int BASE_DEF = 10;
	  public const int BASE_HP = 11;
	  public const int BASE_NETRANH = 12;
	  public const int BASE_CHINHXAC = 13;
	  public const int BASE_BAOKICH = 14;
	  public const int BASE_PHONGBAO = 15;

	  //0-chỉ số sát thương, 1-chỉ số thủ, 2-chỉ số hp, 3-chỉ số bạo kích, 4-chỉ số phòng bạo
	  //5-chỉ số chính xác, 6-chỉ số né tránh, 7-nộ, 8-tỷ lệ tăng nộ, 9-chỉ số sát thương gốc, 10-chỉ số thủ gốc,11-chỉ số hp gốc(max),12-chỉ số né tránh gốc
	  //13-chỉ số chính xác gốc, 14-chỉ số bạo kích gốc, 15-chỉ số phòng bạo gốc
	  public int[] point = new int[20];

	  /// <summary>
	  /// Kept apart from point[BASE_HP]. It sets the HP thresholds in isCrit and checkAlwaysSkill,
	  /// while addHp caps at point[11].
	  /// </summary>
	  public int maxHp = 0;

	  public int id;
	  public int team;
	  public int pos;
	  public int star;
	  public int horseId;

	  public int rule;

	  public int heroClass;
	  public int skillTimes;
	  public int skillCount;

	  // 0-HutMau,1-PhanDan,2-DoiSat,3-PhaMienChong,4-AtkBuff,5-UpSkill,6-UpAtk,7-UpCrit,8-UpArea,9-UpOne,10-UpCol,11-AtkDebuff,12-PhaGiap,13-SDChuan bypass giáp,14-miễn chống
	  public float[] specPoint = new float[20];

	  /// <summary>
	  /// Slots follow the SSKILL_ constants. Slots 0 and 2 are percentages of maxHp, slot 1 is
	  /// compared with mode.nextRand(), and slot 3 is a percentage cut to area damage.
	  /// </summary>
	  public int[] sSkill = new int[4];
	  public IList<HeroSkillEntity> aSkill;

	  /// <summary>
	  /// A boss ignores beBuff and gets no reflect. An attacker with isBoss skips the miss check,
	  /// and isBoss together with isBossClan sets damage to twice the target's HP.
	  /// </summary>
	  public bool isPvp = false;
	  public bool isBoss = false;
	  public bool isBossClan = false;

	  /// <summary>
	  /// When set, isCrit adds the percentage of maxHp already lost to the crit rate.
	  /// </summary>
	  public bool critByLoseHp = false;

	  // không ảnh hưởng bởi hiệu ứng của nộ
	  public bool noEffectWhenAngher = false;

	  // tăng tỉ lệ phần trăm đánh của đối phương khi nộ
	  public int increasePercentWhenAnger = 0;
	  // tăng phần trăm sát thương khi đánh trả khi đáng đánh đạt 100% nộ đánh chính xác
	  public int reflectDmgPercentBySkill = 0;

	  // đánh trả
	  public bool fightBackWhenAnger = false;

	  /// <summary>
	  /// Every buffAtkTurn-th turn, beAttack scales this hero's outgoing damage to buffAtkPercent.
	  /// For example, with buffAtkTurn 3, percent 150 and countTurn 6, damage 1000 becomes 1500.
	  /// </summary>
	  public int countTurn;
	  public int buffAtkTurn = -1;
	  public int buffAtkPercent = 0;

	  /// <summary>
	  /// Both totals grow by the uncapped damage value of each hit, not by the HP actually lost.
	  /// </summary>
	  public long totalAtkDamage = 0;
	  public long totalDefenseDamage = 0;

	  /// <summary>
	  /// Most checks test only whether a key is present, not what its list holds. forceRemoveEffect
	  /// and countEffect can empty a list but leave its key. Only the generic branch of
	  /// removeEffect deletes a key, once its list is empty.
	  /// </summary>
	  public IDictionary<int?, IList<EffectCount>> mEffect = new Dictionary<int?, IList<EffectCount>>();

	  /// <summary>
	  /// Consumed and reset to zero at the start of the next beAttack, even when that hit misses.
	  /// checkBonusDamage turns it into a percentage of extra damage.
	  /// </summary>
	  internal int sealBonus = 0;

	  public bool isUnlimitedBuff;
	  /// <summary>
	  /// Supplies the random rolls (nextRand) compared against percentages, and the team arrays
	  /// used by beBuff.
	  /// </summary>
	  public DefaultMode mode;

	  /// <summary>
	  /// Slot 0 is an attack percent and slot 1 a defence percent that neighbours apply when this
	  /// hero is alive and BuffForTeam is true, which this class never returns.
	  /// </summary>
	  internal int[] buffNearWhenAnger = new int[3];
	  internal IList<HeroBattleEntity> aNearHero = new List<HeroBattleEntity>();

	  public int skinId;

	  public virtual bool Boss
	  {
		  get
		  {
			return isBoss;
		  }
	  }

	  /// <summary>
	  /// Only non-boss heroes are affected, and only when buffSkill.type is 2 or 10 plus heroClass.
	  /// Effect type 1, and anim-7 type-2 buffs with a negative infor[1], roll against a
	  /// column-reduced chance. All other types roll against the raw percent and are then
	  /// dispatched by effect_type.
	  /// </summary>
	  public virtual void beBuff(HeroAttackEntity builder, HeroBattleEntity hero, BattleEffectEntity buffSkill)
	  {
		if (!isBoss)
		{
		  // For example, a hero with heroClass 3 accepts buffs of type 2 or 13.
		  if (buffSkill.type == 2 || buffSkill.type == 10 + heroClass)
		  {
			// anim 7 sends buffPoint into its anger branch, so this case is a column-scaled anger
			// change.
			if (buffSkill.effect_type == 1 || (buffSkill.effect_type == 2 && buffSkill.anim == 7 && buffSkill.infor[1] < 0))
			{

			  // getColumnEffect lowers the chance for each living hero ahead in the same column,
			  // looked up in the team array chosen by whether team is 1.
			  if (mode.nextRand() < getColumnEffect(team == 1 ? mode.getTeam(true) : mode.getTeam(false), (int)buffSkill.percent, pos))
			  {
				if (buffSkill.effect_type == 1)
				{
				  // A false return means the immunity roll resisted, so no EffectCount is stored.
				  if (addEffect(builder.statusEffect, buffSkill.anim))
				  {
					// The three-argument constructor leaves percent at 0, so the effect only
					// counts turns.
					addEffect(new EffectCount(this, buffSkill.anim, buffSkill.infor[0]));
					if (mEffect.ContainsKey(12))
					{
					  // With effect 12 active, this clears lists 16 and 12 and expires only the
					  // positive-percent entries under 5 and 6, because forceRemoveEffect treats
					  // those two keys differently.
					  forceRemoveEffect(BattleUtil.arrayToListInt(16, 12, 5, 6));
					}
				  }
				}
				else
				{
				  buffPoint(builder, hero, buffSkill.anim, buffSkill.infor[0], buffSkill.infor[1], buffSkill.infor[2]);
				}
			  }
			}
			else
			{
			  if (mode.nextRand() < buffSkill.percent)
			  {
				switch (buffSkill.effect_type)
				{
				  case 6:
					  // Effect 10 carries percent infor[0] for infor[1] turns, and
					  // checkBonusDamage subtracts that percent from incoming damage.
					  if (addEffect(builder.statusEffect, 10))
					  {
						addEffect(new EffectCount(this, 10, buffSkill.infor[0], buffSkill.infor[1]));
					  }
					  break;
				  case 15:
					  // The EffectCount is added whatever addEffect returns. Effect 17 blocks HP
					  // changes in buffPoint and zeroes a positive life-steal result in
					  // calculateRefelectDamage.
					  addEffect(builder.statusEffect, 17);
					  addEffect(new EffectCount(this, 17, buffSkill.infor[0]));
					  break;
				  case 13:
					  // Stored under key 15 with percent infor[0] and count infor[1].
					  // checkBonusDamage adds this percent to incoming damage.
					  if (addEffect(builder.statusEffect, BASE_PHONGBAO))
					  {
						addEffect(new EffectCount(this, BASE_PHONGBAO, buffSkill.infor[0], buffSkill.infor[1]));
					  }
					  break;
				  case 2:
					  buffPoint(builder, hero, buffSkill.anim, buffSkill.infor[0], buffSkill.infor[1], buffSkill.infor[2]);
					  break;
				  case 8: //tim kiếm
					  // Uses the source hero's current HP. For example, HP 2000 with infor[0] 10
					  // gives 200, which buffHp halves if effect 9 is on this hero.
					  int hpPercent = (int) (hero.getPoint(2) * buffSkill.infor[0] / 100);
					  // The result goes to the builder's own-team or opposing-team list, depending
					  // on whether the source hero shares this hero's team.
					  if (hero.team == team)
					  {
						builder.addMyTeam(buffHp(hpPercent));
					  }
					  else
					  {
						builder.addOppTeam(buffHp(hpPercent));
					  }
					  break;
				  case 5: //phòng ngự
					  // Effect 9 halves every buffHp change and makes burnOut drain HP each call.
					  addEffect(builder.statusEffect, 9);
					  addEffect(new EffectCount(this, 9, buffSkill.infor[0]));
					  break;
				  case 11: // điểm yết
					  // Effect 14 makes poison drain 5% of current HP, and it stops beAttack from
					  // raising anger.
					  addEffect(builder.statusEffect, 14);
					  addEffect(new EffectCount(this, 14, buffSkill.infor[0]));
					  break;
				  case 12: // hiệu ngựa
					  // Effect 16 sets fightBack on every hit this hero takes in beAttack.
					  addEffect(builder.statusEffect, 16);
					  addEffect(new EffectCount(this, 16, buffSkill.infor[0]));
					  break;
				  case 14: // Lan truyền độc tố
					  addEffect(builder.statusEffect, 12);
					  addEffect(new EffectCount(this, 12, buffSkill.infor[0]));
					  break;
				  case 16: // Khinh công
					  // Effect 1 counts as a lost turn in isMatLuot and forces a crit on the next
					  // hit in beAttack, which then clears it.
					  if (addEffect(builder.statusEffect, 1))
					  {
						addEffect(new EffectCount(this, 1, buffSkill.infor[0]));
					  }
					  break;
				  case 17: // Hư hao
					  if (addEffect(builder.statusEffect, 26))
					  {
						addEffect(new EffectCount(this, 26, buffSkill.infor[0]));
					  }
					  break;
				  case 18: // Sung mãn
					  // Shortens the listed bad effects by infor[0] turns; see minusBadEffect.
					  minusBadEffect(buffSkill.infor[0]);
					  break;
				  case 20: //táng hiệu ứng theo lượt
					  addTurnEffect(buffSkill.infor);
					  break;
				  case 19: // chuyển chỉ số
					  // Effect 27 zeroes skill damage in beAttack. The stat move then uses
					  // infor[1] both as the stat to buff and as the source index, with percent
					  // infor[2] over infor[0] turns.
					  addEffect(builder.statusEffect, 27);
					  addEffect(new EffectCount(this, 27, buffSkill.infor[0]));
					  buffPoint(builder, hero, buffSkill.infor[1], buffSkill.infor[1], buffSkill.infor[2], buffSkill.infor[0]);
					  break;
				}
			  }
			}
		  }
		}
	  }
	  /// <summary>
	  /// info[0] is a number of turns and each later entry is an effect id. Every listed effect is
	  /// aged that many times; for example, {2, 7, 14} ages keys 5 and 14 twice each. Ids 7 and 8
	  /// are the attack and defence down indicators, while their entries live under keys 5 and 6,
	  /// hence the remap.
	  /// </summary>
	  internal virtual void addTurnEffect(int[] info)
	  {
		int turns = info[0];
		for (int i = 1; i < info.Length; i++)
		{
		  int effect = info[i];
		  if (effect == 8)
		  {
			effect = 6;
		  }
		  else if (effect == 7)
		  {
			effect = 5;
		  }

		  for (int j = 0; j < turns; j++)
		  {
			countEffect(effect, true);
		  }
		}
	  }
	  /// <summary>
	  /// For the attack and defence keys, only negative-percent entries are shortened, so positive
	  /// buffs stored under the same key survive. Every other listed effect is aged number times.
	  /// </summary>
	  internal virtual void minusBadEffect(int number)
	  {
		for (int i = 0; i < BattleUtil.getSize(BattleConfig.EFFECT_BAT_LOI); i++)
		{
		  int type = BattleUtil.getIndex(BattleConfig.EFFECT_BAT_LOI, i);
		  if (type == 7)
		  {
			countSpecBadEffect(5, number);
		  }
		  else if (type == 8)
		  {
			countSpecBadEffect(6, number);
		  }
		  else
		  {
			for (int j = 0; j < number; j++)
			{
			  countEffect(type, true);
			}
		  }
		}
	  }

	  /// <summary>
	  /// Effect 3 blocks targeting while its key exists, even if forceRemoveEffect has already
	  /// emptied the list.
	  /// </summary>
	  public virtual bool canTarget()
	  {
		return !mEffect.ContainsKey(3);
	  }

	  /// <summary>
	  /// Entries stack: several EffectCount objects under one key are summed by countEffect.
	  /// </summary>
	  internal virtual void addEffect(EffectCount effect)
	  {
		if (!mEffect.ContainsKey(effect.effectType))
		{
		  mEffect[effect.effectType] = new List<EffectCount>();
		}
		mEffect[effect.effectType].Add(effect);
	  }

	  /// <summary>
	  /// The value source depends on useIndex. Below 100 it is a stat of the source hero; from 100
	  /// to 199 it is this hero's own stat after subtracting 100; from 200 up, percent is used as a
	  /// flat amount. For example, useIndex 150 with percent 20 takes 20% of this hero's stat at
	  /// getBuffIndex(50, buffIndex).
	  /// </summary>
	  internal virtual void buffPoint(HeroAttackEntity builder, HeroBattleEntity hero, int buffIndex, int useIndex, int percent, int turn)
	  {
		int value = 0;
		if (useIndex < 100)
		{
		  value = hero.getPoint(BattleUtil.getBuffIndex(useIndex, buffIndex)) * percent / 100;
		}
		else if (useIndex < 200)
		{
		  useIndex -= 100;
		  value = getPoint(BattleUtil.getBuffIndex(useIndex, buffIndex)) * percent / 100;
		}
		else
		{ //target effect
		  value = percent;
		}

		// Anger changes apply at once and are clamped to 0..100, whereas stat buffs only wait in
		// mEffect until a checkBuff*Effect call.
		if (buffIndex == 7)
		{
		  point[7] += value;
		  if (point[7] > 100)
		  {
			point[7] = 100;
		  }
		  else if (point[7] < 0)
		  {
			point[7] = 0;
		  }
		  if (hero.team == team)
		  {
			builder.addMyTeam(heroInfo());
		  }
		  else
		  {
			builder.addOppTeam(heroInfo());
		  }

		  // An anger drain while effect 12 is active also expires attack and defence buffs. Hero
		  // id 42 keeps effect 12 itself.
		  if (percent < 0 && mEffect.ContainsKey(12))
		  { //hiệu ngựa
			if (id == 42)
			{//lang vu quan
			  forceRemoveEffect(BattleUtil.arrayToListInt(5, 6));
			}
			else
			{
			  forceRemoveEffect(BattleUtil.arrayToListInt(12, 5, 6));
			}
		  }

		}
		else if (buffIndex == 2)
		{
		  if (mEffect.ContainsKey(28))
		  {//ex
			// Effect 28 inverts the change at 30%. A heal of 100 becomes -30, and a loss of 100
			// becomes +30.
			value = -value * 3 / 10;
		  }
		  // Effect 17 blocks the HP change entirely, and nothing is reported to the builder.
		  if (!mEffect.ContainsKey(17))
		  {//nguyen sinh
			if (hero.team == team)
			{
			  builder.addMyTeam(buffHp(value));
			}
			else
			{
			  builder.addOppTeam(buffHp(value));
			}
		  }
		}
		else if (buffIndex == 0)
		{
		  // The source hero's specPoint[4] amplifies gains and specPoint[11] amplifies losses. For
		  // example, 200 with specPoint[4] 25 becomes 250. point[0] itself is updated later by
		  // checkBuffAtkEffect or calculatePoint.
		  if (value > 0)
		  {
			value = value + (int)(value * hero.specPoint[4] / 100f);
		  }
		  else if (value < 0)
		  {
			value = value + (int)(value * hero.specPoint[11] / 100f);
		  }
		  addEffect(new EffectCount(this, 5, value, turn));
		}
		else if (buffIndex == 1)
		{
		  if (value > 0)
		  {
			value = value + (int)(value * hero.specPoint[4] / 100f);
		  }
		  else if (value < 0)
		  {
			value = value + (int)(value * hero.specPoint[11] / 100f);
		  }
		  addEffect(new EffectCount(this, 6, value, turn));
		}
		else if (buffIndex == 6)
		{//net tranh
		  // Each stat buff is stored under its "up" id, while the status log shows the up or down
		  // id by sign. A value of exactly 0 logs the down id.
		  addEffect(new EffectCount(this, 24, value, turn));
		  addEffect(builder.statusEffect, value > 0 ? 24 : 25);
		}
		else if (buffIndex == 3)
		{//bao kich
		  addEffect(new EffectCount(this, 18, value, turn));
		  addEffect(builder.statusEffect, value > 0 ? 18 : 19);
		}
		else if (buffIndex == 4)
		{ //phong bao
		  addEffect(new EffectCount(this, 20, value, turn));
		  addEffect(builder.statusEffect, value > 0 ? 20 : 21);
		}
		else if (buffIndex == 5)
		{
		  addEffect(new EffectCount(this, 22, value, turn));
		  addEffect(builder.statusEffect, value > 0 ? 22 : 23);
		}
	  }

	  /// <summary>
	  /// Rebuilds attack and defence without ageing effects and without the floor of 10 that
	  /// checkBuffAtkEffect applies.
	  /// </summary>
	  public virtual void calculatePoint()
	  {
		point[0] = point[9] + countEffect(5, false);//atk
		point[1] = point[10] + countEffect(6, false);
	  }

	  /// <summary>
	  /// Classifies point[0] against base before and after rebuilding it, as 7 (below base), 5
	  /// (above base) or 0 (equal). On a change, it logs the old indicator negated and the new one
	  /// through addEffect. For example, base 500 with effects summing -600 floors at 10 and shows
	  /// 7.
	  /// </summary>
	  internal virtual void checkBuffAtkEffect(IList<int?> aEffect)
	  {
		int beforeAtkEffect = 0;
		if (point[0] < point[9])
		{
		  beforeAtkEffect = 7;
		}
		else if (point[0] > point[9])
		{
		  beforeAtkEffect = 5;
		}

		int afterAtkEffect = 0;
		point[0] = point[9] + countEffect(5, false);//atk
		if (point[0] < 10)
		{
		  point[0] = 10;
		}
		if (point[0] < point[9])
		{
		  afterAtkEffect = 7;
		}
		else if (point[0] > point[9])
		{
		  afterAtkEffect = 5;
		}

		if (beforeAtkEffect != afterAtkEffect)
		{
		  if (beforeAtkEffect != 0)
		  {
			addEffect(aEffect, -beforeAtkEffect);
		  }
		  if (afterAtkEffect != 0)
		  {
			addEffect(aEffect, afterAtkEffect);
		  }
		}
	  }

	  /// <summary>
	  /// Same pattern as checkBuffAtkEffect for defence, with indicators 8 and 6 and a floor of 10.
	  /// </summary>
	  internal virtual void checkBuffDefEffect(IList<int?> aEffect)
	  {
		int beforeDefEffect = 0;
		if (point[1] < point[10])
		{
		  beforeDefEffect = 8;
		}
		else if (point[1] > point[10])
		{
		  beforeDefEffect = 6;
		}

		int afterDefEffect = 0;
		point[1] = point[10] + countEffect(6, false);
		if (point[1] < 10)
		{
		  point[1] = 10;
		}
		if (point[1] < point[10])
		{
		  afterDefEffect = 8;
		}
		else if (point[1] > point[10])
		{
		  afterDefEffect = 6;
		}

		if (beforeDefEffect != afterDefEffect)
		{
		  if (beforeDefEffect != 0)
		  {
			addEffect(aEffect, -beforeDefEffect);
		  }
		  if (afterDefEffect != 0)
		  {
			addEffect(aEffect, afterDefEffect);
		  }
		}
	  }

	  /// <summary>
	  /// Same pattern for crit (point[3] against point[14]), with indicators 19 and 18 and a floor
	  /// of 0.
	  /// </summary>
	  internal virtual void checkBuffBaokickEffect(IList<int?> aEffect)
	  {
		int beforeBaokickEffect = 0;
		if (point[3] < point[14])
		{
		  beforeBaokickEffect = 19;
		}
		else if (point[3] > point[14])
		{
		  beforeBaokickEffect = 18;
		}

		int afterBaokickEffect = 0;
		point[3] = point[14] + countEffect(18, false);//baokich
		if (point[3] < 0)
		{
		  point[3] = 0;
		}
		if (point[3] < point[14])
		{
		  afterBaokickEffect = 19;
		}
		else if (point[3] > point[14])
		{
		  afterBaokickEffect = 18;
		}

		if (beforeBaokickEffect != afterBaokickEffect)
		{
		  if (beforeBaokickEffect != 0)
		  {
			addEffect(aEffect, -beforeBaokickEffect);
		  }
		  if (afterBaokickEffect != 0)
		  {
			addEffect(aEffect, afterBaokickEffect);
		  }
		}
	  }

	  /// <summary>
	  /// Same pattern for crit resistance, with indicators 21 and 20 and a floor of 0.
	  /// </summary>
	  internal virtual void checkBuffPhongbaoEffect(IList<int?> aEffect)
	  {
		int beforePhongbaoEffect = 0;
		if (point[4] < point[BASE_PHONGBAO])//phongbao
		{
		  beforePhongbaoEffect = 21;
		}
		else if (point[4] > point[BASE_PHONGBAO])
		{
		  beforePhongbaoEffect = 20;
		}

		int afterPhongbaoEffect = 0;
		point[4] = point[BASE_PHONGBAO] + countEffect(20, false);//phongbao
		if (point[4] < 0)
		{
		  point[4] = 0;
		}
		if (point[4] < point[BASE_PHONGBAO])
		{
		  afterPhongbaoEffect = 21;
		}
		else if (point[4] > point[BASE_PHONGBAO])
		{
		  afterPhongbaoEffect = 20;
		}

		if (beforePhongbaoEffect != afterPhongbaoEffect)
		{
		  if (beforePhongbaoEffect != 0)
		  {
			addEffect(aEffect, -beforePhongbaoEffect);
		  }
		  if (afterPhongbaoEffect != 0)
		  {
			addEffect(aEffect, afterPhongbaoEffect);
		  }
		}
	  }

	  /// <summary>
	  /// Same pattern for evasion (point[6] against point[12]), with indicators 25 and 24 and a
	  /// floor of 0.
	  /// </summary>
	  internal virtual void checkBuffNeTranhEffect(IList<int?> aEffect)
	  {
		int beforeNeTranhEffect = 0;
		if (point[6] < point[12])
		{
		  beforeNeTranhEffect = 25;
		}
		else if (point[6] > point[12])
		{
		  beforeNeTranhEffect = 24;
		}

		int afterNeTranhEffect = 0;
		point[6] = point[12] + countEffect(24, false);//netranh
		if (point[6] < 0)
		{
		  point[6] = 0;
		}
		if (point[6] < point[12])
		{
		  afterNeTranhEffect = 25;
		}
		else if (point[6] > point[12])
		{
		  afterNeTranhEffect = 24;
		}

		if (beforeNeTranhEffect != afterNeTranhEffect)
		{
		  if (beforeNeTranhEffect != 0)
		  {
			addEffect(aEffect, -beforeNeTranhEffect);
		  }
		  if (afterNeTranhEffect != 0)
		  {
			addEffect(aEffect, afterNeTranhEffect);
		  }
		}
	  }

	  /// <summary>
	  /// Same pattern for accuracy (point[5] against point[13]), with indicators 23 and 22 and a
	  /// floor of 0.
	  /// </summary>
	  internal virtual void checkBuffChinhXacEffect(IList<int?> aEffect)
	  {
		int beforeChinhxacEffect = 0;
		if (point[5] < point[13])
		{
		  beforeChinhxacEffect = 23;
		}
		else if (point[5] > point[13])
		{
		  beforeChinhxacEffect = 22;
		}

		int afterChinhxacEffect = 0;
		point[5] = point[13] + countEffect(22, false);//chinhxac
		if (point[5] < 0)
		{
		  point[5] = 0;
		}
		if (point[5] < point[13])
		{
		  afterChinhxacEffect = 23;
		}
		else if (point[5] > point[13])
		{
		  afterChinhxacEffect = 22;
		}

		if (beforeChinhxacEffect != afterChinhxacEffect)
		{
		  if (beforeChinhxacEffect != 0)
		  {
			addEffect(aEffect, -beforeChinhxacEffect);
		  }
		  if (afterChinhxacEffect != 0)
		  {
			addEffect(aEffect, afterChinhxacEffect);
		  }
		}
	  }

	  /// <summary>
	  /// Chỉ gọi hàm này trong lúc tính hành động </summary>
	  public virtual bool isMatLuot(bool countTurn)
	  {
		// An entry still counts when its count reaches 0. For example, count 1 ageing to 0 still
		// costs this turn. Expired entries are not removed here; removeEffect drops them later.
		bool nRet = false;

		int[] aEType = new int[]
		{
			1, // effect sleep
		2, // leo sẽ không mất lượt đánh nhưng sẽ mất lượt đã dừng lại.
		3 // treo
		};
		foreach (int type in aEType)
		{
		  if (mEffect.ContainsKey(type))//xet hieu ung cam
		  {
			IList<EffectCount> aECount = mEffect[type];
			for (int j = 0; j < aECount.Count; j++)
			{
			  if (countTurn)
			  {
				aECount[j].count--;
			  }

			  if (aECount[j].count >= 0)
			  {
				nRet = true;
			  }
			}
		  }
		}

		return nRet;
	  }

	  /// <summary>
	  /// For keys 5 and 6, only positive buffs are expired by setting count to -1, so the next
	  /// countEffect drops them while debuffs stay. Other keys are emptied but kept in the
	  /// dictionary.
	  /// </summary>
	  public virtual void forceRemoveEffect(IList<int?> aEffId)
	  {
		foreach (int? type in aEffId)
		{
		  if (mEffect.ContainsKey(type))//xet hieu ung cam
		  {
			IList<EffectCount> aECount = mEffect[type];
			if (type == 5 || type == 6)
			{
			  foreach (EffectCount ret in aECount)
			  {
				if (ret.percent > 0)
				{
				  ret.count = -1;
				}
			  }
			}
			else
			{
			  aECount.Clear();
			}
		  }
		}
	  }


	  /// <summary>
	  /// Stat keys are handled by recomputing the stat, and their keys are never deleted. Any other
	  /// key loses its entries with count 0 or less, and once empty it is deleted and logged as
	  /// (team, pos, -effId).
	  /// </summary>
	  public virtual void removeEffect(IList<int?> aRemoveEff, int? effId)
	  {
		if (mEffect.ContainsKey(effId))
		{
		  if (effId == 5)
		  {
			checkBuffAtkEffect(aRemoveEff);
		  }
		  else if (effId == 6)
		  {
			checkBuffDefEffect(aRemoveEff);
		  }
		  else if (effId == 24)
		  {
			checkBuffNeTranhEffect(aRemoveEff);
		  }
		  else if (effId == 22)
		  {
			checkBuffChinhXacEffect(aRemoveEff);
		  }
		  else if (effId == 18)
		  {
			checkBuffBaokickEffect(aRemoveEff);
		  }
		  else if (effId == 20)
		  {
			checkBuffPhongbaoEffect(aRemoveEff);
		  }
		  else
		  {
			IList<EffectCount> aECount = mEffect[effId];
			for (int j = aECount.Count - 1; j >= 0; j--)
			{
			  EffectCount eCount = aECount[j];
			  if (eCount.count <= 0)
			  {
				aECount.RemoveAt(j);
			  }
			}
			if (aECount.Count == 0)
			{
			  mEffect.Remove(effId);
			  aRemoveEff.Add(team);
			  aRemoveEff.Add(pos);
			  aRemoveEff.Add(-effId);
			}
		  }
		}
	  }

	  /// <summary>
	  /// Reduces only negative-percent entries by numberMinus, but drops any entry whose count is 0
	  /// or below.
	  /// </summary>
	  public virtual int countSpecBadEffect(int? effId, int numberMinus)
	  {
		int effMinus = 0;
		if (mEffect.ContainsKey(effId))//xet sat thuong hoac thu
		{
		  IList<EffectCount> aECount = mEffect[effId];
		  for (int j = aECount.Count - 1; j >= 0; j--)
		  {
			EffectCount eCount = aECount[j];
			if (eCount.percent < 0)
			{
			  eCount.count -= numberMinus;
			}
			if (eCount.count <= 0)
			{
			  aECount.Remove(eCount);
			}
		  }
		}

		return effMinus;
	  }

	  /// <summary>
	  /// Walks the list backwards so removals do not skip entries. For example, entries (20%, count
	  /// 1) and (-10%, count 3) with minusTurn true leave only the second, and the method returns
	  /// -10.
	  /// </summary>
	  public virtual int countEffect(int? effId, bool minusTurn)
	  {
		int effPercent = 0;
		if (mEffect.ContainsKey(effId))//xet sat thuong hoac thu
		{
		  IList<EffectCount> aECount = mEffect[effId];
		  for (int j = aECount.Count - 1; j >= 0; j--)
		  {
			EffectCount eCount = aECount[j];
			if (minusTurn)
			{
			  eCount.count--;
			}
			if (eCount.count <= 0)
			{
			  aECount.Remove(eCount);
			}
			else
			{
			  effPercent += eCount.percent;
			}
		  }
		}

		return effPercent;
	  }

	  /// <summary> 
	  /// </summary>
	  /// <param name="damage">sát thuong nhân đối suất chính xác miễn thương nếu né tránh</param>
	  /// <param name="forceCrit"> cho biết ép chí tiêng, xét anger và sSkilll[0] </param>
	  /// <param name="isAreaAtk"> skil đánh diện rộng </param>
	  /// <returns></returns>
	  public virtual AttackInfoEntity beAttack(HeroBattleEntity atkHero, int damage, bool forceCrit, bool isSkill, bool isAreaAtk, bool fightBack)
	  {

		// Read into a local and cleared first, so a seal bonus applies to one hit only, even a
		// miss.
		int sealBonus = this.sealBonus;
		this.sealBonus = 0;

		AttackInfoEntity atkInfo = new AttackInfoEntity();
		atkInfo.removeSeal = sealBonus > 0;

		// Hero id 110 at full anger avoids every skill hit.
		if (point[7] >= 100 && id == 110 && isSkill) // Ly do sa only use skill
		{
		  atkInfo.type = AttackInfoEntity.ATTACK_MISS;
		  return atkInfo;
		}

		if (!atkHero.isBoss && isMiss(atkHero.getPoint(CHINHXAC)))//xet né tránh, né tránh boss tự động là 0%
		{
		  atkInfo.type = AttackInfoEntity.ATTACK_MISS;
		  return atkInfo;
		}

		// phá giáp
		int phaGiap = (int)(damage * atkHero.specPoint[13] / 100000f);
		// This share, damage times specPoint[13] / 100000, skips crit, defence and bonus steps and
		// is added back afterwards. For example, 1000 with specPoint[13] 5000 sets aside 50.
		damage -= phaGiap;

		if (forceCrit || atkHero.isCrit(point[PHONGBAO], isSkill) || mEffect.ContainsKey(1))//xet bao kich
		{
		  // Doubles, then adds specPoint[7] percent. For example, 950 becomes 1900, and with
		  // specPoint[7] 10 it becomes 2090.
		  damage *= 2;
		  damage = damage + (int)(damage * atkHero.specPoint[7] / 100f);
		  atkInfo.type = AttackInfoEntity.ATTACK_CRIT;
		  if (mEffect.ContainsKey(1))
		  {
			forceRemoveEffect(BattleUtil.arrayToListInt(1)); // khinh cong
		  }
		}

		//hẫng tay
		if (atkHero.buffAtkPercent > 0 && atkHero.buffAtkTurn > 0 && atkHero.countTurn % atkHero.buffAtkTurn == 0)
		{
		  damage = (damage * atkHero.buffAtkPercent / 100);
		}

		int reflectDamage = 0;
		if (!isBoss)
		{
		  // Reflect builds up from damage before mitigation, from full anger and from specPoint[1]
		  // on normal hits.
		  if (point[7] >= 100 && reflectDmgPercentBySkill > 0) //neu nộ
		  {
			reflectDamage += damage * reflectDmgPercentBySkill / 100;
		  }
		  //xet phan sat thuong
		  if (!isSkill && specPoint[1] > 0) //phan sat thuong skill
		  {
			reflectDamage += (int)(damage * specPoint[1] / 100f);
		  }
		 }

		// Five entries per attacker class row, with classes counted from 1. For example, attacker
		// class 2 against defender class 3 reads index 7.
		float resistance = BattleConfig.ResistanceTable[((atkHero.heroClass - 1) * 5) + (heroClass - 1)];
		int defenceValue = point[DEF];
		// specPoint[12] is a per-10000 cut to defence; 2500 removes a quarter.
		defenceValue = defenceValue - (int)(defenceValue * atkHero.specPoint[12] / 10000f); // pha giap

		if (point[7] == 100 && increasePercentWhenAnger > 0)
		{
		  // At exactly 100 anger, defence becomes that percent of itself; 120 adds 20%.
		  defenceValue = defenceValue * increasePercentWhenAnger / 100;
		}

		// tính chỉ số thủ khi xét buff nộ cho phe đồng minh
		for (int i = 0; i < aNearHero.Count; i++)
		{
		  if (aNearHero[i].point[HP] > 0 && aNearHero[i].BuffForTeam)
		  {
			defenceValue += defenceValue * aNearHero[i].buffNearWhenAnger[1] / 100;
		  }
		}

		// The reduction is 0.002d / (1 + 0.002d). Defence 500 cuts 50% of damage, and 1000 cuts
		// about 67%.
		float reduceDamage = 0.002f * defenceValue / (1f + 0.002f * defenceValue);
		damage = (int)((damage - (damage * reduceDamage)) * resistance); // he nguyen to tuong sinh tuong khac co ti le giam ;)
		damage = damage < 1 ? 1 : damage;

		damage = checkBonusDamage(damage, isAreaAtk, isSkill, sealBonus);
		if (atkHero.isBoss && atkHero.isBossClan)
		{
		  // Twice current HP takes all remaining HP, unless effect 27 zeroes a skill hit below.
		  damage = point[HP] * 2;
		}

		damage += phaGiap;

		// nguyen sinh
		if (isSkill && mEffect.ContainsKey(27))
		{
		  damage = 0;
		}

		// HP loss is capped at remaining HP, while atkInfo.damage and the totals keep the uncapped
		// value.
		atkInfo.looseHp = point[HP] > damage ? damage : point[HP];
		point[HP] = point[HP] - atkInfo.looseHp;

		if (mEffect.ContainsKey(16) || (point[7] == 100 && fightBackWhenAnger && point[HP] > 0))
		{
		  atkInfo.fightBack = true;
		}

		// Being hit raises anger unless effect 14 is active or this is a fight-back hit.
		if (!mEffect.ContainsKey(14) && !fightBack)
		{ //doc to
		  increaseAnger(false, fightBack);
		}

		atkInfo.damage = damage;

		atkInfo.reflectHp = calculateRefelectDamage(isSkill, atkInfo.looseHp, reflectDamage, atkHero);

		totalDefenseDamage += damage;
		atkHero.totalAtkDamage += damage;

		return atkInfo;
	  }

	  /// <summary>
	  /// Every percentage works on the incoming damage and none compound. For example, 1000 with
	  /// sSkill[3] 20, seal 30, effect 10 at 15 and effect 15 at 10 gives 1000-200+300-150+100 =
	  /// 1050. A negative total becomes 1; zero stays 0.
	  /// </summary>
	  internal virtual int checkBonusDamage(int damage, bool isAreaAtk, bool isSkill, int sealBonus)
	  {
		int realDamage = damage;
		if (isAreaAtk && this.sSkill[3] > 0)
		{// skill khong area
		  realDamage -= this.sSkill[3] * damage / 100;
		}

		if (sealBonus > 0)
		{//phá mien
		  realDamage += damage * sealBonus / 100;
		}

		if (mEffect.ContainsKey(10))
		{
		  int effMinus = countEffect(10, false);
		  realDamage -= (damage * effMinus / 100);//10-phong ngu
		}

		if (mEffect.ContainsKey(BASE_PHONGBAO))
		{
		  int effBacKich = countEffect(BASE_PHONGBAO, false);
		  realDamage += (damage * effBacKich / 100);// 15 - phonbao
		}

		return realDamage < 0 ? 1 : realDamage;
	  }

	  /// <summary>
	  /// Returns the attacker's life steal minus the reflect; a negative value means the reflect is
	  /// larger. Life steal applies only against non-bosses, on normal hits or for attacker id 7.
	  /// Reflect is dropped if this hero died and is mitigated with this hero's own DEF.
	  /// </summary>
	  internal virtual int calculateRefelectDamage(bool isSkill, int looseHp, int reflectDamage, HeroBattleEntity atkHero)
	  {
		if (point[7] == 100 && noEffectWhenAngher)
		{
		  return 0;
		}

		int refDamage = 0;
		if (!isBoss)
		{
		  if (atkHero.id == 7 || !isSkill)
		  {
			refDamage = (int)(looseHp * atkHero.specPoint[0] / 100f); //skill hut mau
		  }
		}

		reflectDamage = (point[HP] > 0 ? reflectDamage : 0);

		if (reflectDamage > 0)
		{
		  float resistance = 1.0f;
		  float reduceDamage = 0.002f * point[1] / (1f + 0.002f * point[1]);
		  reflectDamage = (int)((reflectDamage - (reflectDamage * reduceDamage)) * resistance);
		  reflectDamage = reflectDamage < 1 ? 1 : reflectDamage;
		}

		refDamage -= reflectDamage;
		if (refDamage > 0)
		{
		  // Only a net positive result is altered by the attacker's effects: 28 turns it into
		  // -30%, and 17 zeroes it.
		  if (atkHero.mEffect.ContainsKey(28))
		  {//ex
			refDamage = -refDamage * 3 / 10;
		  }

		  if (atkHero.mEffect.ContainsKey(17))
		  {//nguyen sinh
			refDamage = 0;
		  }
		}

		return refDamage;
	  }

	  public virtual void setSleep(bool isAtkTeam, int posAtk)
	  {
		 // Count 1 means isMatLuot reports one lost turn, and the next beAttack forces a crit.
		 addEffect(new EffectCount(this, 1, 1));//ngu
	  }

	  public virtual bool AtkSleep
	  {
		  get
		  {
			// Each read of the property rolls again.
			if (sSkill[1] > 0 && mode.nextRand() < sSkill[1])
			{
			  return true;
			}
			return false;
		  }
	  }

	  private bool isMiss(int attackerAccurate)// so sanh attackerAccurate voi defender el
	  {
		// The chance to hit is (accuracy - evasion) / 10 + 100. Accuracy 300 against evasion 500
		// gives 80. Accuracy at or above evasion never misses, and evasion ahead by more than
		// about 1000 always misses.
		int randomFlee = ((attackerAccurate - point[NETRANH]) / 10) + 100;
		if (randomFlee < 0)
		{
		  return true;
		}

		if (randomFlee >= 100)
		{
		  return false;
		}

		if (mode.nextRand() < randomFlee)
		{ //tru vi tri up
		  return false;
		}
		return true; // miss
	  }

	  private bool isCrit(int defenseBlock, bool isSkill)
	  {
		// This checks the attacker's own HP. A normal hit always crits when current HP is at most
		// sSkill[0]% of maxHp; for example, 30 with maxHp 1000 triggers at 300 or below.
		if (!isSkill)
		{
		  // set max of critical strike
		  int maxCrit = sSkill[0] * maxHp / 100;
		  if (point[2] <= maxCrit)
		  {
			return true;
		  }
		}

		// For example, crit 800 against block 300 gives 50, and 40% HP lost adds 40, making 90.
		int criticalRate = (point[BAOKICH] - defenseBlock) / 10;

		if (critByLoseHp)
		{
		  criticalRate += (maxHp - point[2]) * 100 / maxHp;
		}

		if (criticalRate < 0)
		{
		  return false;
		}
		if (criticalRate >= 100)
		{ //chắc chắc hấu
		  return true;
		}

		if (mode.nextRand() < criticalRate)
		{ //tru vi tri up
		  return true;
		}
		return false;
	  }

	  public virtual int AngerPercent
	  {
		  get
		  {
			return point[7];
		  }
	  }

	  /// <summary>
	  /// A fight-back hit gives 10, otherwise ANGER_RATE. A defender gets two thirds, so a rate of
	  /// 30 gives 20. The result is capped at 100 before checkAlwaysSkill.
	  /// </summary>
	  public virtual void increaseAnger (bool isAttacker, bool fightBack)
	  {
		int increase = fightBack ? 10 : point[ANGER_RATE];
		if (!isAttacker) {
		  increase = (increase * 2) / 3;
		}

		point [7] = (point [7] + increase > 100 ? 100 : point [7] + increase);
		checkAlwaysSkill ();
	  }

	  public virtual int Anger
	  {
		  // The setter does not clamp, and checkAlwaysSkill may still force the value to 100.
		  set
		  {
			point[7] = value;
			checkAlwaysSkill();
		  }
	  }

	  internal virtual void checkAlwaysSkill()
	  {
		// With sSkill[2] 20 and maxHp 1000, anger is pinned at 100 whenever HP is 200 or less;
		// with sSkill[2] 0 nothing happens.
		int maxCrit = sSkill[2] * maxHp / 100;
		if (maxCrit > 0 && getPoint(2) <= maxCrit)
		{
		  setPoint(ANGER, 100);
		}
	  }

	  public virtual int addHp(int addValue)
	  {
		// HP stays within 0..point[11]. The return reflects only the lower clamp, so HP 900, cap
		// 1000, add 300 returns 300.
		if (addValue + point[2] < 0)
		{
		  addValue = -point[2];
		}
		point[2] += addValue;
		if (point[2] > point[11])
		{
		  point[2] = point[11];
		}

		return addValue;
	  }

	  public virtual void addPoint(int index, int addValue)
	  {
		point[index] += addValue;
	  }

	  public virtual bool addEffect(IList<int?> aEffect, int effectId)
	  {
		// For effects in the immunity list, a positive specPoint[14] resists when the roll is below
		// it. A false return means the effect is not recorded and the caller skips the
		// EffectCount.
		if (BattleUtil.containIntValue(BattleConfig.EFFECT_MIEN_CHONG, effectId) && specPoint[14] / 100f > 0 && mode.nextRand() < specPoint[14] / 100f)
		{
		  return false;
		}
		// Logged as three consecutive entries that the status readers consume as a group.
		aEffect.Add((int?)team);
		aEffect.Add((int?)pos);
		aEffect.Add((int?)effectId);
		return true;
	  }

	  public virtual AtkInfoEntity buffHp(int addValue)
	  {
		if (mEffect.ContainsKey(9))
		{ // bieu tho.
		  // Effect 9 halves heals and losses alike, rounding toward zero, and EffectHp reports the
		  // halved request rather than the clamped change.
		  addValue /= 2;
		}
		addHp(addValue);
		return new AtkInfoEntity(pos, point[HP], point[ANGER]) {EffectHp = addValue};
	  }

	  public virtual AtkInfoEntity heroInfo()
	  {
		AtkInfoEntity ret = new AtkInfoEntity(pos, point[HP], point[ANGER]);
		return ret;
	  }

	  public virtual void burnOut(HeroAttackEntity builder)
	  {
		if (mEffect.ContainsKey(9))
		{
		  // Base HP 2000 gives -100, which buffHp halves to -50 because effect 9 is the trigger
		  // here.
		  builder.addMyTeam(buffHp(-point[BASE_HP] * 5 / 100)); //thiet bach
		}
	  }

	  public virtual void poison(HeroAttackEntity builder)
	  {
		if (mEffect.ContainsKey(14))
		{
		  // Uses current HP, so the drain shrinks as HP falls; for example, HP 1000 loses 50.
		  builder.addMyTeam(buffHp(-point[HP] * 5 / 100)); //ruc rich
		}
	  }

	  public virtual bool BuffForTeam
	  {
		  get
		  {
			return false;
		  }
	  }

	  public virtual int Atk
	  {
		  get
		  {
			// The anger scaling applies first, then each living buffing neighbour compounds. For
			// example, 1000 at 150% is 1500, and two 10% neighbours make 1650, then 1815.
			int atk = getPoint(ATTACK);
			if (getPoint(ANGER) == 100 && increasePercentWhenAnger > 0)
			{
			  atk = atk * increasePercentWhenAnger / 100;
			}
			// tính chỉ số công khi xét buff nộ cho phe đồng minh
			for (int i = 0; i < aNearHero.Count; i++)
			{
			  if (aNearHero[i].getPoint(HP) > 0 && aNearHero[i].BuffForTeam)
			  {
				atk += atk * aNearHero[i].buffNearWhenAnger[0] / 100;
			  }
			}

			return atk;
		  }
	  }

	  public virtual int getPoint(int index)
	  {
		return point[index];
	  }

	  public virtual void setPoint(int index, int value)
	  {
		point[index] = value;
	  }

	  public virtual int CountTurn
	  {
		  get
		  {
			return countTurn;
		  }
		  set
		  {
			this.countTurn = value;
		  }
	  }


	  public virtual int SkillTimes
	  {
		  get
		  {
			return skillTimes;
		  }
		  set
		  {
			this.skillTimes = value;
		  }
	  }


	  public virtual int SkillCount
	  {
		  get
		  {
			return skillCount;
		  }
		  set
		  {
			this.skillCount = value;
		  }
	  }


	  public virtual IList<HeroBattleEntity> ANearHero
	  {
		  get
		  {
			return aNearHero;
		  }
	  }

	  public virtual int MaxHp
	  {
		  get
		  {
			return maxHp;
		  }
		  set
		  {
			this.maxHp = value;
		  }
	  }

	  public virtual int Id
	  {
		  get
		  {
			return id;
		  }
	  }

	  public virtual int Team
	  {
		  get
		  {
			return team;
		  }
		  set
		  {
			this.team = value;
		  }
	  }


	  public virtual int HeroClass
	  {
		  get
		  {
			return heroClass;
		  }
		  set
		  {
			this.heroClass = value;
		  }
	  }


	  public virtual int Pos
	  {
		  get
		  {
			return pos;
		  }
		  set
		  {
			this.pos = value;
		  }
	  }


	  internal virtual int getColumnEffect(HeroBattleEntity[] defTeam, int percent, int pos)
	  {
		// Positions form a grid three wide. For example, pos 7 is column 1, row 2, so positions 1
		// and 4 ahead of it are checked.
		int column = pos % 3; // hang
		int row = pos / 3;
		int sumHasHp = 0;
		for (int k = 0; k < row; k++)
		{
		  if (defTeam[k * 3 + column] != null && defTeam[k * 3 + column].point[2] > 0)
		  {
			sumHasHp++;
		  }
		}
		// One living hero ahead gives 70% of the chance, two give 50%, and none give the full
		// chance.
		if (sumHasHp == 1)
		{
		  return percent * 70 / 100;
		}
		else if (sumHasHp == 2)
		{
		  return percent * 50 / 100;
		}
		else
		{
		  return percent;
		}
	  }

	  /// <summary>
	  /// count is the number of turns left, and percent is the stat or damage modifier summed by
	  /// countEffect. pos and isTeam1 are set only by the five-argument constructor.
	  /// </summary>
	  public class EffectCount
	  {
		  private readonly HeroBattleEntity outerInstance;

		  public EffectCount(HeroBattleEntity outerInstance, int effectType, int count)
		  {
			  this.outerInstance = outerInstance;
			this.effectType = effectType;
			this.count = count;
		  }

		  public EffectCount(HeroBattleEntity outerInstance, int effectType, int percent, int count)
		  {
			  this.outerInstance = outerInstance;
			this.effectType = effectType;
			this.percent = percent;
			this.count = count;
		  }

		  public EffectCount(HeroBattleEntity outerInstance, bool isTeam1, int pos, int effectType, int count)
		  {
			  this.outerInstance = outerInstance;
			this.isTeam1 = isTeam1;
			this.pos = pos;
			this.effectType = effectType;
			this.count = count;
		  }

		  internal int pos;
		  internal int effectType;
		  internal int count;
		  internal int percent;
		  internal bool isTeam1;
	  }
	}

}
