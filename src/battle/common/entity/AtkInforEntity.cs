/*
 * Carries the same per-slot attack fields as AtkInfoEntity: position, attack type, effect type,
 * HP, effect HP, anger, changed position and new effect ids. It offers only a parameterless
 * constructor, so every value is filled afterwards through its properties or addNewEffect.
 */
namespace battle.common.entity
{
    using System.Collections.Generic;

    public class AtkInforEntity
    {
        /// <summary>
        /// Every number starts at 0, so changePos is 0 rather than -1, and atkType matches
        /// ATTACK_NORMAL only while that static field keeps its initial 0. Set both explicitly when
        /// another value is meant.
        /// </summary>
        public AtkInforEntity()
        {
        }

        /// <summary>
        /// Appends to the current newEffect list. After NewEffect is set to null, this throws
        /// NullReferenceException.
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
        /// Replaces the list object itself, so earlier entries stay in the old list and later adds
        /// go to the new one.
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
