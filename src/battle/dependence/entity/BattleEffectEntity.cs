namespace battle.dependence.entity
{
    /// <summary>
    /// One entry of a hero skill, read from the hero table's skill JSON: type (BattleConfig
    /// SKILL_ATTACK, SKILL_EFFECT, 3 for a passive, 10 + class for a class-only buff), effect_type,
    /// target code (opponent), chance or damage percent, anim (the effect or stat id) and infor.
    /// </summary>
    public class BattleEffectEntity
    {
        public int type;
        public int effect_type;
        public int anim;
        public int percent;
        public int opponent;
        public int number;
        public int[] infor = new int[0];

        public BattleEffectEntity()
        {
        }

        /// <summary>
        /// A stat buff that always lands: value percent of the receiving hero's own stat anim, for
        /// turn turns; a negative value is a debuff. Used by EFFECT_ATK_HERO_CLASS with infor 2..4.
        /// </summary>
        public BattleEffectEntity(int anim, int value, int turn)
        {
            this.type = BattleConfig.SKILL_EFFECT;
            // effect_type 2 is the stat buff of beBuff: infor holds use index, percent and turns.
            this.effect_type = 2;
            this.anim = anim;
            this.percent = 100;
            // 100 + stat reads the stat of the hero that receives the buff (see buffPoint).
            this.infor = new int[] { 100 + anim, value, turn };
        }
    }
}
