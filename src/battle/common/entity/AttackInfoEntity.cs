/*
 * Plain per-hit attack fields, plus attack type codes 0 to 3 and effect codes 0 to 6. These are
 * static fields that are not readonly, so code can reassign them at run time.
 */
namespace battle.common.entity
{
    public class AttackInfoEntity
    {
        public static int[] EFFECT_TYPE = new int[] { 0, 1, 2, 3, 4, 5, 6 };
        public static int ATTACK_NORMAL = 0;

        public static int ATTACK_MISS = 1;

        public static int ATTACK_CRIT = 2;

        public static int ATTACK_CHANGE_POS = 3;

        public int type;

        public int damage;

        public int effectType;

        public int anim;

        public int looseHp;

        public int reflectHp;

        public bool removeSeal = false;

        public bool fightBack = false;
    }
}
