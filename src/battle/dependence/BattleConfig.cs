namespace battle.dependence
{
    /// <summary>
    /// Numbers shared by the battle simulation, the server's battle messages and the hero table's
    /// skill data: stat slots, team ids, skill and effect types, target codes and effect lists.
    /// </summary>
    public class BattleConfig
    {
        // Logs each turn and waits for the next-turn button in the battle screen.
        public static bool DEBUG_TURN = false;

        // Slots of HeroBattleEntity.point, as the server sends them in PbBattleHero.point.
        public const int ATK = 0;
        public const int DEF = 1;
        public const int HP = 2;
        public const int CRIT = 3;
        public const int ANGER = 7;
        public const int MAX_HP = 11;

        public const int MAX_ANGER = 100;

        // Team ids of HeroBattleEntity.team and HeroAttackEntity.Team (1 is the attacker's side).
        public const int TEAM1 = 1;
        public const int TEAM2 = 2;
        // Which side opens the round in PVPMode.
        public const int TEAM1_NAME = 1;
        public const int TEAM2_NAME = 2;

        // Action type recorded for a basic hit (HeroAttackModel.ATK_NORMAL).
        public const int ANGER_NORMAL = 0;
        public const int ATK_MISS = 1; // AttackInfoEntity.ATTACK_MISS

        // Slots of HeroBattleEntity.specPoint: 2 any damage, 5 rage skill, 6 basic attack,
        // 8 area, 9 one target, 10 column.
        public const int SPEC_DMG = 2;
        public const int SPEC_DMG_RAGE = 5;
        public const int SPEC_DMG_NORMAL = 6;
        public const int SPEC_DMG_ALL = 8;
        public const int SPEC_DMG_SINGLE = 9;
        public const int SPEC_DMG_BACK_COL = 10;

        // BattleEffectEntity.type: 1 deals damage, 2 buffs or debuffs (3 is a passive).
        public const int SKILL_ATTACK = 1;
        public const int SKILL_EFFECT = 2;

        // Indexes into BattleEffectEntity.infor.
        public const int SKILL_INFOR_ZERO = 0;
        public const int SKILL_INFOR_ONE = 1;
        public const int SKILL_INFOR_TWO = 2;
        public const int SKILL_INFOR_THREE = 3;
        public const int SKILL_INFOR_FOUR = 4;

        // effect_type of a SKILL_ATTACK entry.
        public const int EFFECT_ATK = 1;
        public const int EFFECT_ATK_INCREASE_EFFECT = 2;
        public const int EFFECT_ATK_CHECK_EFFECT = 3;
        public const int EFFECT_ATK_BONE = 4;
        public const int EFFECT_ATK_BASE_HP = 5;
        public const int EFFECT_ATK_KILL_NO_ANGER = 6;
        public const int EFFECT_ATK_HERO_CLASS = 7;
        public const int EFFECT_ATK_EFFECT_DMG = 8;
        public const int EFFECT_ATK_COUNTING = 9;
        public const int EFFECT_CONVERT_POINT = 10;
        public const int EFFECT_CONVERT_DAMAGE = 11;
        public const int EFFECT_SWAP_POSITION = 12;

        // effect_type of a SKILL_EFFECT entry that raises specPoint[0] during the skill's hits;
        // 7 is one of the two types (4 and 7) the attack never applies as a buff.
        public const int EFFECT_ATK_AS_INCREASE = 7;

        // Effect ids kept in HeroBattleEntity.mEffect. 1 sleep, 2 and 3 lose the turn, 3 also
        // cannot be targeted; 5/6 attack/defence buffs (7/8 mark their debuffs), 9, 10, 12, 14,
        // 15, 16, 17, 18, 20, 22, 24, 26, 27, 28 as HeroBattleEntity uses them.
        public const int EFFECT_SLEEP = 1;
        public const int EFFECT_CONGELATION = 3;
        public const int EFFECT_SEAL = 11;
        public const int EFFECT_FOOD = 13;
        public const int EFFECT_PVP_NO_RAGE = 29;

        // Effects whose turns run down at the start of their hero's own turn.
        public static readonly int[] EFFECT_COUNTING = { 5, 6, 9, 10, 12, EFFECT_FOOD, 14, 15, 16, 17, 18, 20, 22, 24, 26, 27, 28, EFFECT_PVP_NO_RAGE };
        // Effects dropped (or stats recomputed) after every action once their turns are over.
        public static readonly int[] EFFECT_REMOVE = { 1, 2, 3, 5, 6, 9, 10, 12, EFFECT_FOOD, 14, 15, 16, 17, 18, 20, 22, 24, 26, 27, 28, EFFECT_PVP_NO_RAGE };
        // Harmful effects that immunity (specPoint[14]) can resist.
        public static readonly int[] EFFECT_MIEN_CHONG = { 1, 2, 3, 9, 12, EFFECT_FOOD, 14, 15, 17, 26, 28, EFFECT_PVP_NO_RAGE };
        // Harmful effects that a cleanse shortens; 7 and 8 stand for attack and defence debuffs.
        public static readonly int[] EFFECT_BAT_LOI = { 1, 2, 3, 7, 8, 9, 12, EFFECT_FOOD, 14, 15, 17, 26, 28, EFFECT_PVP_NO_RAGE };

        // Target codes (BattleEffectEntity.opponent), all below 100.
        public const int OPP_FRONT_E = 1;
        public const int OPP_FRONT_COLUMN = 2;
        public const int OPP_BACK_COLUMN = 3;
        public const int OPP_SELF = 4;
        public const int OPP_ALL = 5;
        public const int OPP_TEAM = 6;
        public const int OPP_CROSS = 7;
        public const int OPP_COLUMN = 8;
        public const int OPP_RANDOM_5 = 9;
        public const int OPP_RANDOM_3 = 10;
        public const int OPP_HEAL_2_MEMBER = 11;
        public const int OPP_RANDOM_2 = 12;
        public const int OPP_RANDOM_1 = 13;
        public const int OPP_ATK_MAX_DEF = 14;
        public const int OPP_HEAL_MAX_ATK_OPP = 15;
        public const int OPP_HEAL_MAX_ANGER = 16;
        public const int OPP_HEAL_MIN_HP_OPP = 17;
        public const int OPP_HEAL_MIN_HP = 18;
        public const int OPP_HEAL_2_MIN_HP = 19;
        public const int OPP_HEAL_MIN_DEF = 20;
        public const int OPP_HEAL_MIN_HP_PERCENT = 21;
        public const int OPP_HEAL_MAX_HP_OPP = 22;
        public const int OPP_HEAL_MAX_ATK = 23;
        public const int OPP_HEAL_MAX_CRIT = 24;
        public const int OPP_HEAL_MIN_DEF_OPP = 25;

        // Codes from 100 (and from 1000) carry the side in their leading digit: 1 the acting
        // team, 2 the other team.
        public const int ONE_OPPONENT = 100;
        public const int TWO_OPPONENT = 1000;

        // Codes that pick from the acting team, and codes that pick from the other team, as
        // PVPMode.findOpponent reads them.
        public static readonly int[] MY_SIDE = { OPP_SELF, OPP_TEAM, OPP_CROSS, OPP_COLUMN, OPP_HEAL_2_MEMBER, OPP_HEAL_MIN_HP, OPP_HEAL_2_MIN_HP, OPP_HEAL_MIN_HP_PERCENT, OPP_HEAL_MAX_ATK, OPP_HEAL_MAX_CRIT, OPP_HEAL_MIN_DEF };
        public static readonly int[] OPP_SIDE = { OPP_FRONT_E, OPP_FRONT_COLUMN, OPP_BACK_COLUMN, OPP_ALL, OPP_RANDOM_5, OPP_RANDOM_3, OPP_RANDOM_2, OPP_RANDOM_1, OPP_ATK_MAX_DEF, OPP_HEAL_MAX_ATK_OPP, OPP_HEAL_MAX_ANGER, OPP_HEAL_MIN_HP_OPP, OPP_HEAL_MIN_DEF_OPP, OPP_HEAL_MAX_HP_OPP };
        // Codes whose damage is halved by each living hero in front of the target.
        public static readonly int[] OPP_EFFECT_DAMAGE = { OPP_BACK_COLUMN };

        /// <summary>
        /// Damage factor by class, row attacker and column defender, classes 1..5; the same
        /// strong and weak pairs that CardAction.relationshipMV colours: strong 1.2, weak 0.8.
        /// </summary>
        public static readonly float[] ResistanceTable =
        {
            1.0f, 1.2f, 0.8f, 1.2f, 0.8f,
            0.8f, 1.0f, 1.2f, 1.2f, 0.8f,
            1.2f, 0.8f, 1.0f, 1.2f, 0.8f,
            0.8f, 0.8f, 0.8f, 1.0f, 1.2f,
            1.2f, 1.2f, 1.2f, 0.8f, 1.0f
        };
    }
}
