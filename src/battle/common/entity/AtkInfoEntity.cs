/*
 * Describes what one attack did to a single slot: position, attack type, effect type, HP, effect
 * HP, anger, a changed position and newly applied effect ids. HeroAttackEntity collects these in
 * its myTeam and oppTeam lists. The three-argument constructor fills the values a plain hit needs,
 * and the other constructors leave the rest at their defaults.
 */
namespace battle.common.entity
{
    using System.Collections.Generic;

    public class AtkInfoEntity
    {
        public AtkInfoEntity()
        {
        }

        /// <summary>
        /// Leaves changePos at 0, whereas the three-argument constructor sets -1. hp and anger also
        /// stay 0.
        /// </summary>
        public AtkInfoEntity(int pos, int atkType)
        {
            this.pos = pos;
            this.atkType = atkType;
        }

        /// <summary>
        /// Reads AttackInfoEntity.ATTACK_NORMAL when the object is built, so it copies whatever
        /// value that static field holds at that moment.
        /// </summary>
        public AtkInfoEntity(int pos, int hp, int anger)
        {
            this.pos = pos;
            this.atkType = AttackInfoEntity.ATTACK_NORMAL;
            this.changePos = -1;
            this.hp = hp;
            this.anger = anger;
        }

        /// <summary>
        /// Appends to whichever list NewEffect last set. Once NewEffect has been set to null, this
        /// throws NullReferenceException.
        /// </summary>
        public virtual void addNewEffect(int effect)
        {
            newEffect.Add(effect);
        }

        internal int pos;

        internal int atkType;

        internal int effectType;

        internal int hp;

        internal int effectHp;

        internal int anger;

        internal int changePos;

        internal IList<int?> newEffect = new List<int?>();

        public virtual int Pos
        {
            get
            {
                return this.pos;
            }
            set
            {
                this.pos = value;
            }
        }


        public virtual int AtkType
        {
            get
            {
                return this.atkType;
            }
            set
            {
                this.atkType = value;
            }
        }

        public virtual int EffectType
        {
            get
            {
                return this.effectType;
            }
            set
            {
                this.effectType = value;
            }
        }


        public virtual int Hp
        {
            get
            {
                return this.hp;
            }
            set
            {
                this.hp = value;
            }
        }


        public virtual int EffectHp
        {
            get
            {
                return this.effectHp;
            }
            set
            {
                this.effectHp = value;
            }
        }


        public virtual int Anger
        {
            get
            {
                return this.anger;
            }
            set
            {
                this.anger = value;
            }
        }


        public virtual int ChangePos
        {
            get
            {
                return this.changePos;
            }
            set
            {
                this.changePos = value;
            }
        }


        /// <summary>
        /// The setter swaps in the caller's list object, so later addNewEffect calls add to that
        /// list.
        /// </summary>
        public virtual IList<int?> NewEffect
        {
            get
            {
                return this.newEffect;
            }
            set
            {
                this.newEffect = value;
            }
        }

    }
}
