/*
 * Records one attack: its team, position, attack type and round, the AtkInfoEntity results for its
 * own side and the opposing side, status effect ids, and any NewHeroEntity it calls in.
 * DefaultMode keeps a list of these in aAtk. Each collection starts empty and grows through its
 * add method. The MyTeam, OppTeam and CallHero setters swap in the caller's list, so later adds go
 * to that list, and a null list makes them throw.
 */
namespace battle.common.entity
{
    using System.Collections.Generic;

    public class HeroAttackEntity
    {
        internal int team;

        internal int pos;

        internal int atkType;

        internal int round;

        public HeroAttackEntity()
        {
        }


        public virtual int Round
        {
            get
            {
                return this.round;
            }
            set
            {
                this.round = value;
            }
        }


        internal IList<AtkInfoEntity> myTeam = new List<AtkInfoEntity>();

        internal IList<AtkInfoEntity> oppTeam = new List<AtkInfoEntity>();

        internal IList<int?> statusEffect = new List<int?>();

        internal IList<NewHeroEntity> callHero = new List<NewHeroEntity>();


        /// <summary>
        /// Has no setter. The list returned is the same object that addStatusEffect and
        /// addAllRemoveEffect fill, so changes made through it show up in this entity.
        /// </summary>
        public virtual IList<int?> StatusEffect
        {
            get
            {
                return this.statusEffect;
            }
        }

        public virtual void addCallHero(NewHeroEntity hero)
        {
            callHero.Add(hero);
        }

        public virtual void addStatusEffect(int effect)
        {
            statusEffect.Add(effect);
        }

        public virtual void addOppTeam(AtkInfoEntity atkInfor)
        {
            oppTeam.Add(atkInfor);
        }

        public virtual void addMyTeam(AtkInfoEntity atkInfor)
        {
            myTeam.Add(atkInfor);
        }

        /// <summary>
        /// Appends every entry, nulls included, to the same statusEffect list that addStatusEffect
        /// uses, so both methods feed one list in call order. A null argument throws
        /// NullReferenceException.
        /// </summary>
        public virtual void addAllRemoveEffect(IList<int?> aInt)
        {
            foreach (int? i in aInt)
            {
                statusEffect.Add(i);
            }
        }


        public virtual int Team
        {
            get
            {
                return this.team;
            }
            set
            {
                this.team = value;
            }
        }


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


        public virtual IList<AtkInfoEntity> MyTeam
        {
            get
            {
                return this.myTeam;
            }
            set
            {
                this.myTeam = value;
            }
        }


        public virtual IList<AtkInfoEntity> OppTeam
        {
            get
            {
                return this.oppTeam;
            }
            set
            {
                this.oppTeam = value;
            }
        }



        public virtual IList<NewHeroEntity> CallHero
        {
            get
            {
                return this.callHero;
            }
            set
            {
                this.callHero = value;
            }
        }

    }
}
