/*
 * Holds the shared state and rules of a battle between two nine-slot teams, and leaves the turn
 * logic to subclasses through simulate and TeamAnger. Callers load heroes with setTeam. It
 * attaches each live hero to this mode, counts it and links it into its neighbours' ANearHero
 * lists through nearHero. Boss flags and BattleType act on whichever arrays are held when they are
 * called. During play, nextRand replays a supplied list of random values in a loop, and
 * whoIsWinner decides the result from live heroes or the round limit and stores it in teamWin.
 * Later the statistic and reward members read the same arrays.
 */
namespace battle.common
{
    using System.Collections.Generic;
    using battle.common.entity;
    using battle.dependence;
    /// <summary>
    /// Every check here treats a hero whose point 2 is above zero as still in the fight.
    /// getNumberTeamDie instead counts exactly zero, so a negative value counts as neither live nor
    /// dead.
    /// </summary>
    public abstract class DefaultMode : SuperMode
    {
        internal bool isDebug = false;

        internal int[][] distance = new int[][] { new int[] { 1,4,7,2,5,8,3,6,9}, new int[] { 4, 1, 7, 5, 2, 8, 6, 3, 9 }, new int[] { 7, 4, 1, 8, 5, 2, 9, 6, 3 }, new int[] { 1, 4, 7, 2, 5, 8, 3, 6, 9 }, new int[] { 4, 1, 7, 5, 2, 8, 6, 3, 9 }, new int[] { 7, 4, 1, 8, 5, 2, 9, 6, 3 }, new int[] { 1, 4, 7, 2, 5, 8, 3, 6, 9 }, new int[] { 4, 1, 7, 5, 2, 8, 6, 3, 9 }, new int[] { 7, 4, 1, 8, 5, 2, 9, 6, 3 } };

        /// <summary>
        /// Neighbour slots for each of the nine positions. setTeam adds the live hero at slot i to
        /// the ANearHero list of every non-null hero at the slots in row i. For example, a live
        /// hero at slot 0 goes into the lists at slots 1, 3 and 4. The rows are symmetric, and row
        /// 4 names slot 4 itself, so a hero there is added to its own list.
        /// </summary>
        internal int[][] nearHero = new int[][] { new int[] { 1, 3, 4 }, new int[] { 0, 2, 3, 4, 5 }, new int[] { 1, 4, 5 }, new int[] { 0, 1, 4, 6, 7 }, new int[] { 0, 1, 2, 3, 4, 5, 6, 7, 8 }, new int[] { 1, 2, 4, 7, 8 }, new int[] { 3, 4, 7 }, new int[] { 3, 4, 5, 6, 8 }, new int[] { 4, 5, 7 } };

        /// <summary>
        /// Nine slots per side, with null for an empty slot. The slot index is the key into
        /// nearHero, and setTeam replaces these arrays with the caller's array itself.
        /// </summary>
        internal HeroBattleEntity[] team1 = new HeroBattleEntity[9];
        internal HeroBattleEntity[] team2 = new HeroBattleEntity[9];

        /// <summary>
        /// Honour per hero indexed by that hero's kill count, 0 to 9 (a whole team).
        /// </summary>
        internal int[] HORNOR = new int[] { 0, 0, 20, 50, 100, 200, 200, 200, 0, 0 };

        /// <summary>
        /// Kill count per slot, which BonusHornor looks up in HORNOR. Each entry must stay within 0
        /// to 9 or that lookup throws IndexOutOfRangeException.
        /// </summary>
        internal int[] numberHeroKill = new int[9];

        internal int totalDamage = 0;

        //is for team1
        internal int team1Number = 0;
        /// <summary>
        /// Both counts grow by one for each live hero passed to setTeam. The hero's own team field
        /// picks the count, not the isTeam1 argument. Nothing here resets them, so loading the same
        /// side twice counts its heroes twice.
        /// </summary>
        internal int team2Number = 0;
        /// <summary>
        /// Grows by one per live team2 hero each time whoIsWinner runs at or past the round limit,
        /// and it is not cleared between calls.
        /// </summary>
        internal int team2Live = 0;

        protected internal int countTurn = -1;

        protected internal int round = 1;
        /// <summary>
        /// Once round reaches this value, whoIsWinner stops waiting for a side to be wiped out and
        /// compares team values instead.
        /// </summary>
        protected internal int maxRound = 20;

        protected internal bool angerHasTurn = false;

        public virtual int CountTurn => countTurn;

        protected internal bool autoMode = false;

        internal int battleType = 0;

        protected internal IList<ClientInput> aInput = new List<ClientInput>();

        /// <summary>
        /// Values replayed in a cycle by nextRand. Entries are nullable, but a null one throws when
        /// nextRand reaches it.
        /// </summary>
        protected internal IList<int?> aRand = new List<int?>();

        /// <summary>
        /// Starts at -1 so that the first nextRand call reads index 0.
        /// </summary>
        internal int randIndex = -1;

        public virtual bool AutoMode
        {
            set
            {
                this.autoMode = value;
            }
        }

        public virtual bool AngerHasTurn
        {
            set
            {
                this.angerHasTurn = value;
            }
        }


        public virtual int MaxRound
        {
            set
            {
                this.maxRound = value;
            }
        }


        /// <summary>
        /// Advances randIndex and wraps it to 0 past the end, so the list repeats: with three
        /// values, calls return entries 0, 1, 2, 0, 1 and so on. With an empty aRand the index
        /// becomes 0 and the read throws ArgumentOutOfRangeException. A null entry throws
        /// InvalidOperationException from Value.
        /// </summary>
        public virtual int nextRand()
        {
            if (++randIndex >= aRand.Count)
            {
                randIndex = 0;
            }
            return aRand[randIndex].Value;
        }

        /// <summary>
        /// Appends to aRand rather than replacing it and leaves randIndex unchanged, so later
        /// values join the end of the current cycle.
        /// </summary>
        public virtual IList<int?> Random
        {
            set
            {
                for (int i = 0; i < value.Count; i++)
                {
                    aRand.Add(value[i]);
                }
            }
        }

        public virtual IList<ClientInput> AInput => aInput;

        public abstract IList<int?> TeamAnger
        {
            get;
        }

        internal IList<HeroAttackEntity> aAtk = new List<HeroAttackEntity>();

        public virtual IList<HeroAttackEntity> AAtk => aAtk;

        public virtual int Star => 0;

        /// <summary>
        /// True only when teamWin is 1. A result of 0 (no winner yet) and a team 2 win (2) both
        /// give false.
        /// </summary>
        public virtual bool Win => teamWin == 1;

        public virtual int TeamWin
        {
            get
            {
                return this.teamWin;
            }
            set
            {
                this.teamWin = value;
            }
        }

        public virtual int Round => round;


        /// <summary>
        /// True when no team2 slot holds a hero with point 2 above zero, which includes a side
        /// whose slots are all null.
        /// </summary>
        public virtual bool AllOppnentDie
        {
            get
            {
                for (int i = 0; i < team2.Length; i++)
                {
                    if (team2[i] != null && team2[i].getPoint(2) > 0)
                    {
                        return false;
                    }
                }
                return true;
            }
        }

        public virtual HeroBattleEntity[] getTeam(bool isTeam1)
        {
            return isTeam1 ? team1 : team2;
        }

        /// <summary>
        /// Adds HORNOR[k] for each slot's kill count k. For example, counts of 3 and 2 with seven
        /// zeros give 50 + 20 + 0 = 70.
        /// </summary>
        public virtual int BonusHornor
        {
            get
            {
                int point = 0;
                for (int i = 0; i < this.numberHeroKill.Length; i++)
                {
                    point += HORNOR[numberHeroKill[i]];
                }
                return point;
            }
        }

        /// <summary>
        /// The loop counts heroes still alive despite the name numberDie, so the result is the
        /// integer percentage of team2Number no longer alive. For example, 5 counted with 2 alive
        /// gives 3 * 100 / 5 = 60. It throws DivideByZeroException while team2Number is 0.
        /// </summary>
        public virtual int KillPercent
        {
            get
            {
                int numberDie = 0;
                foreach (HeroBattleEntity hero in team2)
                {
                    if (hero != null && hero.getPoint(2) > 0)
                    {
                        numberDie++;
                    }
                }
                return (team2Number - numberDie) * 100 / team2Number;
            }
        }

        /// <summary>
        /// Stores the caller's array, then for each live hero sets its mode to this, counts it and
        /// links it through nearHero. The array needs exactly nine slots. A live hero at index 9 or
        /// higher, or a neighbour index past the array's end, throws IndexOutOfRangeException. Dead
        /// heroes are neither counted nor linked out, but they still receive live neighbours in
        /// their own ANearHero.
        /// </summary>
        public virtual void setTeam(bool isTeam1, HeroBattleEntity[] aHeroEntity)
        {
            if (isTeam1)
            {
                this.team1 = aHeroEntity;
            }
            else
            {
                this.team2 = aHeroEntity;
            }
            HeroBattleEntity[] heroEntitys = isTeam1 ? team1 : team2;
            for (int i = 0; i < heroEntitys.Length; i++)
            {
                if (heroEntitys[i] != null && heroEntitys[i].getPoint(2) > 0)
                {
                    heroEntitys[i].mode = this;
                    if (heroEntitys[i].team == 1)
                    {
                        team1Number++;
                    }
                    else
                    {
                        team2Number++;
                    }
                    int[] aNearPos = nearHero[i];
                    for (int j = 0; j < aNearPos.Length; j++)
                    {
                        if (heroEntitys[aNearPos[j]] != null)
                        {
                            heroEntitys[aNearPos[j]].ANearHero.Add(heroEntitys[i]);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Puts the hero in the highest-numbered empty team1 slot, for example slot 8 if it is
        /// free, otherwise 7. If no slot is empty the hero is not added. Unlike setTeam, it sets no
        /// mode, count or neighbour links.
        /// </summary>
        public virtual void addSupport(HeroBattleEntity hero)
        {
            for (int i = team1.Length - 1; i >= 0; i--)
            {
                if (team1[i] == null)
                {
                    team1[i] = hero;
                    break;
                }
            }
        }

        /// <summary>
        /// Flags every non-null hero, dead or alive, in the array held now. Heroes in an array
        /// passed by a later setTeam call are not flagged.
        /// </summary>
        public virtual void setTeamIsBoss(bool isTeam1, bool isBoss)
        {
            HeroBattleEntity[] heroEntitys = isTeam1 ? team1 : team2;
            for (int i = 0; i < heroEntitys.Length; i++)
            {
                if (heroEntitys[i] != null)
                {
                    heroEntitys[i].isBoss = isBoss;
                }
            }
        }

        /// <summary>
        /// Makes the same pass as setTeamIsBoss, but for isBossClan.
        /// </summary>
        public virtual void setTeamBossClan(bool isTeam1, bool isBossClan)
        {
            HeroBattleEntity[] heroEntitys = isTeam1 ? team1 : team2;
            for (int i = 0; i < heroEntitys.Length; i++)
            {
                if (heroEntitys[i] != null)
                {
                    heroEntitys[i].isBossClan = isBossClan;
                }
            }
        }

        /// <summary>
        /// Marks every hero whose Id matches, so duplicate ids are all flagged. It only ever sets
        /// the flag to true.
        /// </summary>
        public virtual void setHeroBoss(bool isTeam1, int heroId)
        {
            HeroBattleEntity[] heroEntitys = isTeam1 ? team1 : team2;
            for (int i = 0; i < heroEntitys.Length; i++)
            {
                if (heroEntitys[i] != null && heroEntitys[i].Id == heroId)
                {
                    heroEntitys[i].isBoss = true;
                }
            }
        }

        public virtual int BattleType
        {
            get
            {
                return this.battleType;
            }
            set
            {
                this.battleType = value;
                // Value 4 also flags each hero in the current team2 as boss and clan boss, so it
                // must be set after team2 is loaded. Set earlier, it only walks the empty default
                // array.
                if (value == 4)
                {
                    foreach (HeroBattleEntity hero in team2)
                    {
                        if (hero != null)
                        {
                            hero.isBoss = true;
                            hero.isBossClan = true;
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Sums point 2 plus point 0 over live heroes. For example, heroes with (100, 30) and (50,
        /// 20) give 130 + 70 = 200.
        /// </summary>
        public virtual int getTeamValue(bool isTeam1)
        {
            int powerTeam = 0;
            HeroBattleEntity[] heroEntitys = isTeam1 ? team1 : team2;
            for (int i = 0; i < heroEntitys.Length; i++)
            {
                if (heroEntitys[i] != null && heroEntitys[i].getPoint(2) > 0)
                {
                    powerTeam += heroEntitys[i].getPoint(2) + heroEntitys[i].getPoint(0);
                }
            }
            return powerTeam;
        }

        /// <summary>
        /// Returns a flat list with three entries per non-null hero in slot order, dead heroes
        /// included: id, totalAtkDamage, totalDefenseDamage. Heroes in slots 0 and 4 give six
        /// entries.
        /// </summary>
        public virtual IList<long?> getTeamStatistic(bool isTeam1)
        {

            IList<long?> tstatistic = new List<long?>();
            HeroBattleEntity[] heroEntitys = isTeam1 ? team1 : team2;
            for (int i = 0; i < heroEntitys.Length; i++)
            {
                if (heroEntitys[i] != null)
                {
                    tstatistic.Add(heroEntitys[i].id);
                    tstatistic.Add(heroEntitys[i].totalAtkDamage);
                    tstatistic.Add(heroEntitys[i].totalDefenseDamage);
                }
            }
            return tstatistic;
        }


        /// <summary>
        /// Keys 1 and 2 map to each side's flat list of id, point[2] and point[7] for each non-null
        /// hero. The values are read straight from the point array rather than through getPoint.
        /// </summary>
        public virtual IDictionary<int?, IList<long?>> TeamTrialResult
        {
            get
            {
                IDictionary<int?, IList<long?>> res = new Dictionary<int?, IList<long?>>();
                HeroBattleEntity[] aTeam = team1;
                HeroBattleEntity[] bTeam = team2;
                IList<long?> team1Stat = new List<long?>();
                for (int i = 0; i < aTeam.Length; i++)
                {
                    if (aTeam[i] != null)
                    {
                        team1Stat.Add(aTeam[i].id);
                        team1Stat.Add(aTeam[i].point[2]);
                        team1Stat.Add(aTeam[i].point[7]);
                    }
                }
                res[1] = team1Stat;
                IList<long?> team2Stat = new List<long?>();
                for (int i = 0; i < bTeam.Length; i++)
                {
                    if (bTeam[i] != null)
                    {
                        team2Stat.Add(bTeam[i].id);
                        team2Stat.Add(bTeam[i].point[2]);
                        team2Stat.Add(bTeam[i].point[7]);
                    }
                }
                res[2] = team2Stat;
                return res;
            }
        }

        public virtual int AttackDamage => totalDamage;

        public abstract IList<HeroAttackEntity> simulate(ClientInput input);

        /// <summary>
        /// At or past maxRound, the side with the larger sum of point 2 plus point 0 over live
        /// heroes wins, and the strict test gives a tie to team 2: 300 against 300 yields 2. Before
        /// the limit, 2 means team 1 has no live hero, 1 means team 2 has none, and 0 means both
        /// still fight. Team 1 is tested first, so two empty sides give 2. The result is stored in
        /// teamWin, then returned.
        /// </summary>
        protected internal virtual int whoIsWinner()
        {
            if (round >= maxRound)
            {
                int team1Value = 0;
                int team2Value = 0;
                for (int i = 0; i < team1.Length; i++)
                {
                    if (team1[i] != null && team1[i].point[2] > 0)
                    {
                        team1Value += team1[i].point[2] + team1[i].point[0];
                    }
                }
                for (int i = 0; i < team2.Length; i++)
                {
                    if (team2[i] != null && team2[i].point[2] > 0)
                    {
                        team2Live++;
                        team2Value += team2[i].point[2] + team2[i].point[0];
                    }
                }
                teamWin = (team1Value > team2Value) ? 1 : 2;
            }
            else
            {
                bool team1Die = true;
                bool team2Die = true;
                for (int i = 0; i < team1.Length; i++)
                {
                    if (team1[i] != null && team1[i].getPoint(2) > 0)
                    {
                        team1Die = false;
                        break;
                    }
                }
                for (int i = 0; i < team2.Length; i++)
                {
                    if (team2[i] != null && team2[i].getPoint(2) > 0)
                    {
                        team2Die = false;
                        break;
                    }
                }
                teamWin = (team1Die) ? 2 : ((team2Die) ? 1 : 0);
            }
            return teamWin;
        }

        /// <summary>
        /// Counts heroes whose point 2 is exactly zero; empty slots and negative values are not
        /// counted.
        /// </summary>
        public virtual int getNumberTeamDie(bool isTeam1)
        {
            int count = 0;
            HeroBattleEntity[] heroEntitys = isTeam1 ? team1 : team2;
            for (int i = 0; i < heroEntitys.Length; i++)
            {
                if (heroEntitys[i] != null && heroEntitys[i].getPoint(2) == 0)
                {
                    count++;
                }
            }
            return count;
        }

        protected internal virtual void debug(IList<int?> tmp)
        {
            if (isDebug)
            {
            }
        }

        /// <summary>
        /// Writes through BattleUtil.debug only when isDebug is set, and isDebug is false by
        /// default.
        /// </summary>
        protected internal virtual void debug(int tmp)
        {
            if (isDebug)
            {
                BattleUtil.debug(System.Convert.ToString(tmp));
            }
        }

        protected internal virtual void debug(string msg)
        {
            if (isDebug)
            {
                BattleUtil.debug(msg);
            }
        }

        /// <summary>
        /// Calls removeEffect with the same list and check value on every live hero of both sides.
        /// team2 is indexed over team1's length, so it must be at least as long as team1.
        /// </summary>
        protected internal virtual void checkRemoveEffect(IList<int?> aRemoveEff, int check)
        {
            for (int i = 0; i < team1.Length; i++)
            {
                if (team1[i] != null && team1[i].getPoint(2) > 0)
                {
                    team1[i].removeEffect(aRemoveEff, check);
                }
                if (team2[i] != null && team2[i].getPoint(2) > 0)
                {
                    team2[i].removeEffect(aRemoveEff, check);
                }
            }
        }
    }
}
