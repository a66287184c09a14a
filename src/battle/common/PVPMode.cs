/*
 * Simulates combat between two hero arrays, team1 and team2, one actor's turn per simulate call.
 * simulate merges client input into a queue of team1 slots unless autoMode is set. nextAtk then
 * asks findNextTurn for the next actor and runs its action through atkBuilder, which calls attack
 * and, when a counter is reported, calls attack again for the struck defender. Rounds alternate
 * which team moves first; inside a round the sides alternate, each walking its array upward from
 * slot 0 until both run out. The fields atkPos, defPos, turnAtkTeam and fightBackPos carry state
 * between these calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using battle.common.entity;
using battle.dependence;
using battle.dependence.entity;

namespace battle.common
{
    /// <summary>
    /// Slots form a three-by-three grid: pos % 3 is the column and pos / 3 the row. Target
    /// selection, the position swap and getColumnAttack all rely on this layout, where a lower row
    /// index counts as nearer the opposing side.
    /// </summary>
    public class PVPMode : DefaultMode
    {

        /// <summary>
        /// Slot, in the struck side's array, of the hero whose hit last reported a counter during
        /// the current action, or -1 when none did. atkBuilder resets it, and
        /// checkEffectAfterAttack and normalAttack set it.
        /// </summary>
        internal int fightBackPos = -1;
        /// <summary>
        /// Cursor of the side that moves second in the current round. It holds the last slot that
        /// acted, -1 before that side has acted, and the array length once the side has nobody left
        /// this round.
        /// </summary>
        internal int defPos = -1;
        /// <summary>
        /// Same cursor for the side that moves first in the round. Together with defPos it decides
        /// EndRound.
        /// </summary>
        internal int atkPos = -1;
        /// <summary>
        /// Names the team that moves first this round. findNextTurn and nextAtk compare these names
        /// with TEAM1_NAME to tell the action code whether the acting side is team1. initNextRound
        /// keeps the two names opposite each other.
        /// </summary>
        internal int atkTeamName = BattleConfig.TEAM1_NAME;
        internal int defTeamName = BattleConfig.TEAM2_NAME;
        /// <summary>
        /// True in odd rounds, when team1 owns the first-moving cursor atkPos. False in even
        /// rounds, when team2 does.
        /// </summary>
        internal bool team1StartRound = true;
        /// <summary>
        /// True when the first-moving side acts next. nextAtk flips it after every action, and
        /// findnextturn flips it when a side is exhausted.
        /// </summary>
        internal bool turnAtkTeam = true;
        /// <summary>
        /// 0-based team1 slots queued from client input. processInput adds and removes them, and
        /// simulate drops slots whose hero died or fell below 100 anger. A slot can appear more
        /// than once if an input repeats it.
        /// </summary>
        internal IList<int?> aHeroSkill = new List<int?>();
        /// <summary>
        /// Builds a flat list of (slot, anger) pairs for team1 heroes still alive, skipping dead or
        /// empty slots, so readers must step through it two entries at a time. Example: slot 0
        /// alive with anger 40, slot 1 dead and slot 2 alive with 100 give [0, 40, 2, 100].
        /// </summary>
        public override IList<int?> TeamAnger
        {
            get
            {
                IList<int?> aAnger = new List<int?>();
                for (int i = 0; i < team1.Length; i++)
                {
                    if (team1[i] != null && team1[i].point[BattleConfig.HP] > 0)
                    {
                        aAnger.Add(i);
                        aAnger.Add(team1[i].point[BattleConfig.ANGER]);
                    }
                }
                return aAnger;
            }
        }

        public PVPMode()
        {

        }




        /// <summary>
        /// Returns the slot of the next hero to act, in the array of whichever side turnAtkTeam
        /// points at, or -1 once whoIsWinner reports a result. It advances the cursors through
        /// findnextturn and opens a new round when both sides are used up. It repeats until a slot
        /// inside [0, team1.Length) comes back, so the loop ends only when some side has a hero
        /// that findAttackHeroByTurn accepts.
        /// </summary>
        internal virtual int findNextTurn()
        {
            int countWin = whoIsWinner();
            if (countWin != 0)
            {
                return -1;
            }
            int retTurn = -1;
            do
            {
                // On the first call round is 0, so EndRound is true and initNextRound opens round
                // 1. After that it fires only once both sides have reached their array length.
                if (EndRound)
                {
                    initNextRound();
                }
                // When team1 opens the round, team1 moves first using atkPos and team2 second
                // using defPos. Otherwise the arrays trade places. The first argument compares the
                // side's team name with TEAM1_NAME.
                if (team1StartRound)
                {
                    retTurn = turnAtkTeam ? findnextturn(atkTeamName == BattleConfig.TEAM1_NAME, atkPos, team1, team2) : findnextturn(defTeamName == BattleConfig.TEAM1_NAME, defPos, team2, team1);
                }
                else
                {
                    retTurn = turnAtkTeam ? findnextturn(atkTeamName == BattleConfig.TEAM1_NAME, atkPos, team2, team1) : findnextturn(defTeamName == BattleConfig.TEAM1_NAME, defPos, team1, team2);
                }
            } while (retTurn < 0 || retTurn >= team1.Length);
            return retTurn;
        }

        /// <summary>
        /// Finds the next eligible hero after fromPos in atkTeam and stores the result in the
        /// cursor of the side whose turn it is. A valid slot leaves turnAtkTeam unchanged, because
        /// nextAtk flips it after the action.
        /// </summary>
        internal virtual int findnextturn(bool team1Atk, int fromPos, HeroBattleEntity[] atkTeam, HeroBattleEntity[] defTeam)
        {
            int posAttack = findAttackHero(team1Atk, fromPos, atkTeam);
            if (posAttack >= 0 && posAttack < atkTeam.Length)
            {
                if (turnAtkTeam)
                {
                    atkPos = posAttack;
                }
                else
                {
                    defPos = posAttack;
                }
            }
            else
            {
                // Exhausted side: the cursor becomes atkTeam.Length, which EndRound reads as
                // finished, and the turn passes to the other side. Example: team1 has one living
                // hero and team2 three. After team1's hero and team2's slot 0 act, team1's search
                // returns its length and the turn flips. Team2 then plays slots 1 and 2 back to
                // back, because each later team1 search returns the length again and flips back.
                if (turnAtkTeam)
                {
                    atkPos = posAttack;
                }
                else
                {
                    defPos = posAttack;
                }
                turnAtkTeam = !turnAtkTeam;
            }
            return posAttack;
        }
        /// <summary>
        /// Applies a manual-mode client request to aHeroSkill. Entries of input.aPos are signed
        /// 1-based team1 slots. Each entry first removes one queued copy of its slot; a positive
        /// entry then re-queues the slot if that hero is alive with at least 100 anger. Example:
        /// {3, -5} drops slots 2 and 4 and re-adds slot 2 only if team1[2] qualifies. Entries must
        /// be nonzero with magnitude at most team1.Length, since they index team1 directly.
        /// </summary>
        internal virtual void processInput(ClientInput input)
        {
            // simulate has already incremented countTurn, so each manual-mode simulate call raises
            // it by two, and input.turn stores the count after both increments. Null or empty
            // input still consumes this increment.
            countTurn++;
            if (input == null || input.aPos == null || input.aPos.Count == 0)
            {
                return;
            }
            input.turn = countTurn;
            aInput.Add(input);
            // Removal runs over all entries before any adding. As a result, an entry like {3, 3}
            // removes up to two copies of slot 2 and can then queue it twice.
            foreach (int? item in input.aPos)
            {
                for (int i = 0; i < aHeroSkill.Count; i++)
                {
                    int? p = aHeroSkill[i];
                    if (p == BattleUtil.Abs(item) - 1)
                    {
                        aHeroSkill.RemoveAt(i);
                        break;
                    }
                }
            }
            foreach (int? p in input.aPos)
            {
                int index = BattleUtil.Abs(p) - 1;
                if (team1[index] != null)
                {
                    if (p > 0 && team1[index].point[BattleConfig.HP] > 0 && team1[index].point[BattleConfig.ANGER] >= 100)
                    {
                        aHeroSkill.Add(index);
                    }
                }
            }
        }

        /// <summary>
        /// Produces the actions of one turn. It notes whether a winner already exists, merges
        /// client input unless autoMode is set, prunes the skill queue and gets the acting hero's
        /// entries from nextAtk. Each returned entry is stamped with the current round and appended
        /// to aAtk, then both teams are checked for a full freeze. If a winner was already decided,
        /// it returns null.
        /// </summary>
        public override IList<HeroAttackEntity> simulate(ClientInput input)
        {
            countTurn++;
            // The winner check runs before input is merged. processInput does not change hit
            // points, so the result still holds afterwards.
            int countWin = whoIsWinner();
            if (!(autoMode))
            {
                processInput(input);
            }
            IList<HeroAttackEntity> retAkt = null;
            if (countWin == 0)
            {
                do
                {

                    // Only team1 slots are pruned. A queued slot is dropped when its hero has less
                    // than 100 anger or exactly 0 HP.
                    for (int i = 0; i < team1.Length; i++)
                    {
                        if (team1[i] != null)
                        {
                            if (team1[i].point[BattleConfig.ANGER] < 100 || team1[i].point[BattleConfig.HP] == 0)
                            {
                                for (int j = aHeroSkill.Count - 1; j >= 0; j--)
                                {
                                    int? p = aHeroSkill[j];
                                    if (p == i)
                                    {
                                        aHeroSkill.RemoveAt(j);
                                    }
                                }
                            }
                        }
                    }
                    // nextAtk(bool, ...) always adds the main action before returning. The list is
                    // therefore non-empty after one pass, and the loop body runs once.
                    retAkt = nextAtk();
                } while (retAkt.Count == 0);
            }
            if (retAkt != null && retAkt.Count > 0)
            {
                for (int i = 0; i < retAkt.Count; i++)
                {
                    retAkt[i].Round = round;
                    aAtk.Add(retAkt[i]);
                }
                // Both teams are checked after every turn, whichever side acted.
                checkAllFreeze(retAkt, BattleConfig.TEAM1, team1);
                checkAllFreeze(retAkt, BattleConfig.TEAM2, team2);
            }
            return retAkt;
        }

        /// <summary>
        /// Counts a team's living heroes and how many carry EFFECT_CONGELATION. When the counts
        /// match, the effect is force-removed from each living hero, and a (team, slot, negated
        /// effect id) triple per hero is collected into a new HeroAttackEntity. A team with no
        /// living heroes also matches, because both counts are zero, but then nothing is removed.
        /// </summary>
        internal virtual void checkAllFreeze(IList<HeroAttackEntity> aAtk, int whatTeam, HeroBattleEntity[] team)
        {
            int numberHero = 0;
            int countFreeze = 0;
            for (int i = 0; i < team.Length; i++)
            {
                if (team[i] != null && team[i].getPoint(BattleConfig.HP) > 0)
                {
                    numberHero++;
                    if (team[i].mEffect.ContainsKey(BattleConfig.EFFECT_CONGELATION))
                    {
                        countFreeze++;
                    }
                }
            }
            if (numberHero == countFreeze)
            {
                HeroAttackEntity atkEntity = new HeroAttackEntity();
                IList<int?> aCCEffect = new List<int?>();
                for (int i = 0; i < team.Length; i++)
                {
                    if (team[i] != null && team[i].getPoint(BattleConfig.HP) > 0)
                    {
                        team[i].forceRemoveEffect(BattleUtil.arrayToListInt(BattleConfig.EFFECT_CONGELATION));
                        aCCEffect.Add(whatTeam);
                        aCCEffect.Add(i);
                        aCCEffect.Add(-1 * BattleConfig.EFFECT_CONGELATION);
                    }
                }
                atkEntity.addAllRemoveEffect(aCCEffect);
            }
        }

        /// <summary>
        /// Resolves the next actor with findNextTurn and runs its action using the same team
        /// mapping, so the side chosen by turnAtkTeam attacks the other. findNextTurn has already
        /// flipped turnAtkTeam if a side ran out, so the mapping here sees the side that produced
        /// the slot.
        /// </summary>
        internal virtual IList<HeroAttackEntity> nextAtk()
        {
            int posAtk = findNextTurn();
            if (team1StartRound)
            {
                return turnAtkTeam ? nextAtk(atkTeamName == BattleConfig.TEAM1_NAME, posAtk, team1, team2) : nextAtk(defTeamName == BattleConfig.TEAM1_NAME, posAtk, team2, team1);
            }
            else
            {
                return turnAtkTeam ? nextAtk(atkTeamName == BattleConfig.TEAM1_NAME, posAtk, team2, team1) : nextAtk(defTeamName == BattleConfig.TEAM1_NAME, posAtk, team1, team2);
            }
        }

        /// <summary>
        /// Starts the next round. Odd rounds are opened by team1 and even rounds by team2, the
        /// first mover gets the turn, and both cursors return to -1 so each side scans from slot 0
        /// again. Example: going from round 1 to 2 sets team1StartRound false, atkTeamName to
        /// TEAM2_NAME and defTeamName to TEAM1_NAME.
        /// </summary>
        internal virtual void initNextRound()
        {
            round++;
            team1StartRound = round % 2 == 1 ? true : false;
            turnAtkTeam = true;
            atkPos = -1;
            defPos = -1;
            atkTeamName = team1StartRound == true ? BattleConfig.TEAM1_NAME : BattleConfig.TEAM2_NAME;
            defTeamName = team1StartRound == true ? BattleConfig.TEAM2_NAME : BattleConfig.TEAM1_NAME;
        }

        /// <summary>
        /// True before the first round, when round is 0. After that it is true only when both
        /// cursors have reached the length of their own side's array, which findnextturn sets when
        /// a side has nobody left. A cursor at -1 or on a valid slot keeps the round open.
        /// </summary>
        internal virtual bool EndRound
        {
            get
            {
                if (round == 0)
                {
                    return true;
                }
                if (team1StartRound)
                {
                    return atkPos < team1.Length || defPos < team2.Length ? false : true;
                }
                else
                {
                    return atkPos < team2.Length || defPos < team1.Length ? false : true;
                }
            }
        }

        /// <summary>
        /// Runs one action for the hero at posAttack, which must be a valid slot of atkTeam. A
        /// skillIndex of 0 forces the basic skill when the hero carries EFFECT_PVP_NO_RAGE; -1 lets
        /// attack choose by anger.
        /// </summary>
        internal virtual IList<HeroAttackEntity> nextAtk(bool team1Atk, int posAttack, HeroBattleEntity[] atkTeam, HeroBattleEntity[] defTeam)
        {
            int skillIndex = atkTeam[posAttack].mEffect.ContainsKey(BattleConfig.EFFECT_PVP_NO_RAGE) ? 0 : -1;
            IList<HeroAttackEntity> retAtk = new List<HeroAttackEntity>();
            atkBuilder(retAtk, team1Atk, posAttack, atkTeam, defTeam, skillIndex);
            // Flipping after every action is what makes the two sides alternate within a round.
            // findnextturn flips only when a side is exhausted.
            turnAtkTeam = !turnAtkTeam;
            return retAtk;
        }

        /// <summary>
        /// Appends the main action and, if one of its hits reported a counter, a counterattack by
        /// the struck defender against the attacker. The main entry's Team is the attacker's side;
        /// the counter's Team is the opposite one.
        /// </summary>
        internal virtual void atkBuilder(IList<HeroAttackEntity> aAttack, bool team1Atk, int posAtk, HeroBattleEntity[] atkTeam, HeroBattleEntity[] defTeam, int skillIndex)
        {
            // checkEffectAfterAttack and normalAttack write fightBackPos during the action.
            // Clearing it first stops a counter from an earlier action from carrying over. When
            // several hits report a counter, the last one processed answers.
            fightBackPos = -1;
            HeroAttackEntity retTeam1Atk = attack(team1Atk, posAtk, atkTeam, defTeam, skillIndex, null);
            retTeam1Atk.Team = team1Atk ? BattleConfig.TEAM1 : BattleConfig.TEAM2;
            aAttack.Add(retTeam1Atk);
            // The counter happens only if both the defender and the attacker are still alive and
            // the defender passes isMatLuot(false).
            if (fightBackPos >= 0 && defTeam[fightBackPos].point[BattleConfig.HP] > 0
                && atkTeam[posAtk].point[BattleConfig.HP] > 0 && !defTeam[fightBackPos].isMatLuot(false))
            {
                // The counter uses skill index 0 and passes the attacker as selectedHero. Every
                // findOpponent lookup by opponent code therefore returns that hero, anger does not
                // grow, counting effects do not tick and the removal pass is skipped. A counter
                // reported during the counter itself is not acted on.
                HeroAttackEntity fightBack = attack(!team1Atk, fightBackPos, defTeam, atkTeam, 0, atkTeam[posAtk]);
                fightBack.Team = team1Atk ? BattleConfig.TEAM2 : BattleConfig.TEAM1;
                aAttack.Add(fightBack);
            }
        }

        internal virtual int findAttackHero(bool team1Atk, int fromPos, HeroBattleEntity[] atkTeam)
        {
            return findAttackHeroByTurn(fromPos, atkTeam);
        }

        /// <summary>
        /// Scans atkTeam upward from fromPos + 1 and returns the first slot holding a living hero
        /// that passes isMatLuot(true). If none remains, it returns atkTeam.Length. Example:
        /// fromPos -1 with slot 0 empty and slot 1 alive returns 1; fromPos 8 on a nine-slot team
        /// returns 9 at once.
        /// </summary>
        private int findAttackHeroByTurn(int fromPos, HeroBattleEntity[] atkTeam)
        {
            for (int i = fromPos + 1; i < atkTeam.Length; i++)
            {
                if (atkTeam[i] != null && atkTeam[i].point[BattleConfig.HP] > 0 && !atkTeam[i].isMatLuot(true))
                {
                    return i;
                }
            }
            return atkTeam.Length;
        }

        private void checkRemoveEffect(bool isTeam1, int pos, HeroBattleEntity[] team1, HeroBattleEntity[] team2)
        {

        }

        /// <summary>
        /// Maps a skill entry's opponent code to its list of targets. Single-target cases add one
        /// hero found by a finder. Area cases filter living heroes that pass canTarget(), and the
        /// random cases trim that filtered list with nextRand(). Cases that index atkTeam pick from
        /// the attacker's own side; the rest pick from defTeam.
        /// </summary>
        private IList<HeroBattleEntity> findOpponent(int opponent, int atkPos, HeroBattleEntity[] atkTeam, HeroBattleEntity[] defTeam, HeroBattleEntity selectedHero)
        {
            IList<HeroBattleEntity> aOpp = new List<HeroBattleEntity>();
            // A given selectedHero overrides the code. In a counterattack, every entry looked up
            // here, own-side ones included, therefore targets that hero.
            if (selectedHero != null)
            {
                aOpp.Add(selectedHero);
                return aOpp;
            }
            // Codes of 100 or more match no case and give an empty list, as does any code below
            // 100 that is not listed.
            if (opponent < 100)
            {
                switch (opponent)
                {
                    // Single-target cases index the array with a finder's result. Those finders
                    // return -1 when no living, targetable hero exists, so each such case needs at
                    // least one on the searched side. This case takes the nearest defender by the
                    // distance table.
                    case BattleConfig.OPP_FRONT_E:
                        aOpp.Add(defTeam[findOpponent(atkPos, defTeam)]);
                        break;
                    case BattleConfig.OPP_FRONT_COLUMN:
                        // Reads slots i * 3 + j for i and j up to 2, so defTeam needs at least
                        // nine slots.
                        for (int i = 0; i < 3; i++)
                        {
                            // The rows (0-2, 3-5, 6-8) are tried in order. The first one that
                            // yields any living target is used, and the later rows are not checked.
                            if (aOpp.Count == 0)
                            {
                                for (int j = 0; j < 3; j++)
                                {
                                    if (defTeam[i * 3 + j] != null && defTeam[i * 3 + j].point[BattleConfig.HP] > 0 && (defTeam[i * 3 + j].canTarget()))
                                    {
                                        aOpp.Add(defTeam[i * 3 + j]);
                                    }
                                }
                            }
                            else
                            {
                                break;
                            }
                        }
                        break;
                    case BattleConfig.OPP_BACK_COLUMN:
                        // Starts at the nearest target and walks down its column in steps of
                        // three. Example: a nearest target in slot 1 yields the living, targetable
                        // heroes among slots 1, 4 and 7. With no target the start is -1, and the i
                        // >= 0 test leaves the list empty.
                        for (int i = findOpponent(atkPos, defTeam); i >= 0 && i < defTeam.Length; i += 3)
                        {
                            if (defTeam[i] != null && defTeam[i].point[BattleConfig.HP] > 0 && (defTeam[i].canTarget()))
                            {
                                aOpp.Add(defTeam[i]);
                            }
                        }
                        break;
                    case BattleConfig.OPP_SELF:
                        aOpp.Add(atkTeam[atkPos]);
                        break;
                    case BattleConfig.OPP_ALL:
                        for (int i = 0; i < defTeam.Length; i++)
                        {
                            if (defTeam[i] != null && defTeam[i].point[BattleConfig.HP] > 0 && (defTeam[i].canTarget()))
                            {
                                aOpp.Add(defTeam[i]);
                            }
                        }
                        break;
                    case BattleConfig.OPP_TEAM:
                        for (int i = 0; i < atkTeam.Length; i++)
                        {
                            if (atkTeam[i] != null && atkTeam[i].point[BattleConfig.HP] > 0 && (atkTeam[i].canTarget()))
                            {
                                aOpp.Add(atkTeam[i]);
                            }
                        }
                        break;
                    case BattleConfig.OPP_CROSS:
                        // Picks allies that share the attacker's column (same pos % 3) or row
                        // (same pos / 3), the attacker included. Example: an attacker in slot 4
                        // picks from slots 1, 3, 4, 5 and 7.
                        for (int i = 0; i < atkTeam.Length; i++)
                        {
                            if (atkTeam[i] != null && atkTeam[i].point[BattleConfig.HP] > 0 && (atkTeam[i].canTarget()))
                            {
                                if ((atkPos % 3 == i % 3) || (atkPos / 3 == i / 3))
                                {
                                    aOpp.Add(atkTeam[i]);
                                }
                            }
                        }
                        break;
                    case BattleConfig.OPP_COLUMN:
                        // Picks allies in the attacker's column only. From slot 4 that is slots 1,
                        // 4 and 7.
                        for (int i = 0; i < atkTeam.Length; i++)
                        {
                            if (atkTeam[i] != null && atkTeam[i].point[BattleConfig.HP] > 0 && (atkTeam[i].canTarget()))
                            {
                                if (atkPos % 3 == i % 3)
                                {
                                    aOpp.Add(atkTeam[i]);
                                }
                            }
                        }
                        break;
                    case BattleConfig.OPP_RANDOM_5:
                        // No random draw happens in this case. It takes the living, targetable
                        // defenders at the fixed slots 1, 3, 4, 5 and 7, a plus shape around slot
                        // 4. The index < defTeam.Length test skips slots a shorter array lacks.
                        int[] aIndex = { 1, 3, 4, 5, 7 };
                        for (int i = 0; i < aIndex.Length; i++)
                        {
                            int index = aIndex[i];
                            if (index < defTeam.Length && defTeam[index] != null && defTeam[index].point[BattleConfig.HP] > 0 && (defTeam[index].canTarget()))
                            {
                                aOpp.Add(defTeam[index]);
                            }
                        }
                        break;
                    case BattleConfig.OPP_RANDOM_3:
                        for (int i = 0; i < defTeam.Length; i++)
                        {
                            if (defTeam[i] != null && defTeam[i].point[BattleConfig.HP] > 0 && (defTeam[i].canTarget()))
                            {
                                aOpp.Add(defTeam[i]);
                            }
                        }
                        // Removes a random entry until at most three remain; survivors keep their
                        // slot order. Example: five candidates need two removals, each at index
                        // nextRand() % current Count.
                        while (aOpp.Count > 3)
                        {
                            aOpp.Remove(aOpp[nextRand() % aOpp.Count]);
                        }
                        break;
                    case BattleConfig.OPP_HEAL_2_MEMBER:
                        // Uses the same trimming as the random cases, but over the attacker's own
                        // living allies, leaving at most two.
                        for (int i = 0; i < atkTeam.Length; i++)
                        {
                            if (atkTeam[i] != null && atkTeam[i].point[BattleConfig.HP] > 0 && (atkTeam[i].canTarget()))
                            {
                                aOpp.Add(atkTeam[i]);
                            }
                        }
                        while (aOpp.Count > 2)
                        {
                            aOpp.Remove(aOpp[nextRand() % aOpp.Count]);
                        }       
                        break;
                    case BattleConfig.OPP_RANDOM_2:
                        for (int i = 0; i < defTeam.Length; i++)
                        {
                            if (defTeam[i] != null && defTeam[i].point[BattleConfig.HP] > 0 && (defTeam[i].canTarget()))
                            {
                                aOpp.Add(defTeam[i]);
                            }
                        }
                        while (aOpp.Count > 2)
                        {
                            aOpp.Remove(aOpp[nextRand() % aOpp.Count]);
                        }
                        break;
                    case BattleConfig.OPP_RANDOM_1:
                        for (int i = 0; i < defTeam.Length; i++)
                        {
                            if (defTeam[i] != null && defTeam[i].point[BattleConfig.HP] > 0 && (defTeam[i].canTarget()))
                            {
                                aOpp.Add(defTeam[i]);
                            }
                        }
                        while (aOpp.Count > 1)
                        {
                            aOpp.Remove(aOpp[nextRand() % aOpp.Count]);
                        }
                        break;
                    case BattleConfig.OPP_ATK_MAX_DEF:
                        aOpp.Add(defTeam[findMaxDefOpponent(defTeam)]);
                        break;
                    case BattleConfig.OPP_HEAL_MAX_ATK_OPP:
                        aOpp.Add(defTeam[findMaxAtkOpponent(defTeam)]);
                        break;
                    case BattleConfig.OPP_HEAL_MAX_ANGER:
                        aOpp.Add(defTeam[findMaxAngerInTeam(defTeam)]);
                        break;
                    case BattleConfig.OPP_HEAL_MIN_HP_OPP:
                        aOpp.Add(defTeam[findMinHpOpponent(defTeam)]);
                        break;
                    case BattleConfig.OPP_HEAL_MIN_HP:
                        aOpp.Add(atkTeam[findMinHpOpponent(atkTeam)]);
                        break;
                    case BattleConfig.OPP_HEAL_2_MIN_HP:
                        // Returns at once with the two lowest-HP allies instead of adding to aOpp.
                        return find2MinHpOpponent(atkTeam);
                    case BattleConfig.OPP_HEAL_MIN_DEF:
                        aOpp.Add(atkTeam[findOpponentMinDef(atkTeam)]);
                        break;
                    case BattleConfig.OPP_HEAL_MIN_HP_PERCENT:
                        aOpp.Add(atkTeam[findMyTeamMinHpPercent(atkTeam)]);
                        break;
                    case BattleConfig.OPP_HEAL_MAX_HP_OPP:
                        aOpp.Add(defTeam[findMaxHpOpponent(defTeam)]);
                        break;
                    case BattleConfig.OPP_HEAL_MAX_ATK:
                        aOpp.Add(atkTeam[findMaxAtkOpponent(atkTeam)]);
                        break;
                    case BattleConfig.OPP_HEAL_MAX_CRIT:
                        aOpp.Add(atkTeam[findMaxCritOpponent(atkTeam)]);
                        break;
                    case BattleConfig.OPP_HEAL_MIN_DEF_OPP:
                        aOpp.Add(defTeam[findOpponentMinDef(defTeam)]);
                        break;
                }
            }
            return aOpp;
        }

        /// <summary>
        /// Same selection as the OPP_RANDOM cases, with the count as a parameter. It gathers
        /// living, targetable defenders in slot order, then removes random entries until at most
        /// number remain. A number of 0 empties the list.
        /// </summary>
        private IList<HeroBattleEntity> findRandom(HeroBattleEntity[] defTeam, int number)
        {
            IList<HeroBattleEntity> aOpp = new List<HeroBattleEntity>();
            for (int i = 0; i < defTeam.Length; i++)
            {
                if (defTeam[i] != null && defTeam[i].point[BattleConfig.HP] > 0 && (defTeam[i].canTarget()))
                {
                    aOpp.Add(defTeam[i]);
                }
            }
            while (aOpp.Count > number)
            {
                aOpp.Remove(aOpp[nextRand() % aOpp.Count]);
            }
            return aOpp;
        }

        /// <summary>
        /// Builds an ascending list of living, targetable heroes ordered by getPoint(index) through
        /// insertion, then cuts from the high end so the number lowest remain. Example with values
        /// 50, 20, 30 in slot order: [50], then 20 goes before 50, then 30 goes before 50, giving
        /// [20, 30, 50]; number 2 keeps [20, 30]. A number of 0 or below returns an empty list.
        /// </summary>
        private IList<HeroBattleEntity> findMinByIndex(HeroBattleEntity[] defTeam, int index, int number)
        {
            IList<HeroBattleEntity> aOpp = new List<HeroBattleEntity>();
            for (int i = 0; i < defTeam.Length; i++)
            {
                if (defTeam[i] != null && defTeam[i].point[BattleConfig.HP] > 0 && (defTeam[i].canTarget()))
                {
                    if (aOpp.Count == 0)
                    {
                        aOpp.Add(defTeam[i]);
                    }
                    else if (defTeam[i].getPoint(index) >= aOpp[aOpp.Count - 1].getPoint(index))
                    {
                        // A value not below the current last one is appended, so a later equal
                        // value lands after an earlier one on this path.
                        aOpp.Add(defTeam[i]);
                    }
                    else
                    {
                        // A smaller value is inserted before the first entry that is greater than
                        // or equal to it.
                        for (int j = 0; j < aOpp.Count; j++)
                        {
                            if (defTeam[i].getPoint(index) <= aOpp[j].getPoint(index))
                            {
                                aOpp.Insert(j, defTeam[i]);
                                break;
                            }
                        }
                    }
                }
            }
            while (aOpp.Count > number && aOpp.Count > 0)
            {
                aOpp.RemoveAt(aOpp.Count - 1);
            }
            return aOpp;
        }

        /// <summary>
        /// Builds the same ascending list as findMinByIndex, then drops entries from the low end to
        /// keep the number highest. With values 50, 20, 30 and number 2 the result is [30, 50],
        /// still in ascending order.
        /// </summary>
        private IList<HeroBattleEntity> findMaxByIndex(HeroBattleEntity[] defTeam, int index, int number)
        {
            IList<HeroBattleEntity> aOpp = new List<HeroBattleEntity>();
            for (int i = 0; i < defTeam.Length; i++)
            {
                if (defTeam[i] != null && defTeam[i].point[BattleConfig.HP] > 0 && (defTeam[i].canTarget()))
                {
                    if (aOpp.Count == 0)
                    {
                        aOpp.Add(defTeam[i]);
                    }
                    else if (defTeam[i].getPoint(index) >= aOpp[aOpp.Count - 1].getPoint(index))
                    {
                        aOpp.Add(defTeam[i]);
                    }
                    else
                    {
                        for (int j = 0; j < aOpp.Count; j++)
                        {
                            if (defTeam[i].getPoint(index) <= aOpp[j].getPoint(index))
                            {
                                aOpp.Insert(j, defTeam[i]);
                                break;
                            }
                        }
                    }
                }
            }
            while (aOpp.Count > number)
            {
                aOpp.RemoveAt(0);
            }
            return aOpp;
        }

        /// <summary>
        /// Finds the ally with the lowest HP as a whole-number percentage of MAX_HP. MAX_HP must be
        /// nonzero for every living, targetable ally. It returns -1 when no ally qualifies.
        /// </summary>
        private int findMyTeamMinHpPercent(HeroBattleEntity[] atkTeam)
        {
            int index = -1;
            int minHp = -1;
            for (int i = 0; i < atkTeam.Length; i++)
            {
                if (atkTeam[i] != null && atkTeam[i].point[BattleConfig.HP] > 0 && (atkTeam[i].canTarget()))
                {
                    // Integer division truncates, so 449/1000 and 441/1000 both give 44. On such a
                    // tie the lower slot wins, because only a strictly smaller percentage replaces
                    // the current pick.
                    int curHp = atkTeam[i].getPoint(BattleConfig.HP) * 100 / atkTeam[i].getPoint(BattleConfig.MAX_HP);
                    if (minHp == -1 || minHp > curHp)
                    {
                        index = i;
                        minHp = curHp;
                    }
                }
            }
            return index;
        }

        /// <summary>
        /// Finds the lowest DEF among living, targetable heroes of the given array. The first slot
        /// wins ties, and -1 means none qualified.
        /// </summary>
        private int findOpponentMinDef(HeroBattleEntity[] defTeam)
        {
            int index = -1;
            int minHp = -1;
            for (int i = 0; i < defTeam.Length; i++)
            {
                if (defTeam[i] != null && defTeam[i].point[BattleConfig.HP] > 0 && (defTeam[i].canTarget()))
                {
                    if (minHp == -1 || minHp > defTeam[i].getPoint(BattleConfig.DEF))
                    {
                        index = i;
                        minHp = defTeam[i].getPoint(BattleConfig.DEF);
                    }
                }
            }
            return index;
        }

        /// <summary>
        /// Returns the living, targetable hero with the smallest distance[attPos][i], or -1 when
        /// none qualifies. The search starts at 100 with a strict comparison, so only distances
        /// below 100 can be chosen, and the lowest slot wins ties.
        /// </summary>
        private int findOpponent(int attPos, HeroBattleEntity[] defTeam)
        {
            int index = -1;
            int miniPos = 100;
            for (int i = 0; i < defTeam.Length; i++)
            {
                if (defTeam[i] != null && defTeam[i].point[BattleConfig.HP] > 0 && (defTeam[i].canTarget()) && distance[attPos][i] < miniPos)
                {
                    index = i;
                    miniPos = distance[attPos][i];
                }
            }
            return index;
        }

        /// <summary>
        /// Keeps the two lowest-HP living, targetable heroes. The first two qualifying heroes fill
        /// the list; each later candidate replaces the first entry whose HP is above its own.
        /// Example with HP 300, 100, 200, 50 in slot order: [300, 100], then 200 replaces 300, then
        /// 50 replaces 200, giving [50, 100]. With fewer than two qualifying heroes the list is
        /// shorter.
        /// </summary>
        private IList<HeroBattleEntity> find2MinHpOpponent(HeroBattleEntity[] defTeam)
        {
            IList<HeroBattleEntity> aOpp = new List<HeroBattleEntity>();
            for (int i = 0; i < defTeam.Length; i++)
            {
                if (defTeam[i] != null && defTeam[i].point[BattleConfig.HP] > 0 && (defTeam[i].canTarget()))
                {
                    if (aOpp.Count < 2)
                    {
                        aOpp.Add(defTeam[i]);
                    }
                    else
                    {
                        // The lower of the two goes to the end, so a candidate replaces the
                        // higher one first.
                        if (aOpp[0].point[BattleConfig.HP] < aOpp[1].point[BattleConfig.HP])
                        {
                            HeroBattleEntity p = aOpp[0];
                            aOpp.Remove(p);
                            aOpp.Add(p);
                        }
                        // Replacement happens in place, so the list keeps two entries, and at most
                        // one entry changes per candidate.
                        for (int j = 0; j < aOpp.Count; j++)
                        {
                            if (defTeam[i].point[BattleConfig.HP] < aOpp[j].point[BattleConfig.HP])
                            {
                                aOpp[j] = defTeam[i];
                                break;
                            }
                        }
                        while (aOpp.Count > 2)
                        {
                            aOpp.Remove(aOpp[aOpp.Count - 1]);
                        }
                    }
                }
            }
            return aOpp;
        }

        /// <summary>
        /// Finds the highest current HP among living, targetable heroes. The comparison is strict,
        /// so the lowest slot wins ties; -1 means none qualified.
        /// </summary>
        private int findMaxHpOpponent(HeroBattleEntity[] defTeam)
        {
            int index = -1;
            int maxHp = -1;
            for (int i = 0; i < defTeam.Length; i++)
            {
                if (defTeam[i] != null && defTeam[i].point[BattleConfig.HP] > 0 && (defTeam[i].canTarget()))
                {
                    if (defTeam[i].point[BattleConfig.HP] > maxHp)
                    {
                        maxHp = defTeam[i].point[BattleConfig.HP];
                        index = i;
                    }
                }
            }
            return index;
        }

        /// <summary>
        /// Finds the lowest current HP. minHp == -1 marks that nothing has been seen yet, and the
        /// first slot wins ties.
        /// </summary>
        private int findMinHpOpponent(HeroBattleEntity[] defTeam)
        {
            int index = -1;
            int minHp = -1;
            for (int i = 0; i < defTeam.Length; i++)
            {
                if (defTeam[i] != null && defTeam[i].point[BattleConfig.HP] > 0 && (defTeam[i].canTarget()))
                {
                    if (defTeam[i].point[BattleConfig.HP] < minHp || minHp == -1)
                    {
                        minHp = defTeam[i].point[BattleConfig.HP];
                        index = i;
                    }
                }
            }
            return index;
        }

        /// <summary>
        /// Finds the highest CRIT point. The search starts from -1, so any value of 0 or more can
        /// be chosen, and the lowest slot wins ties.
        /// </summary>
        private int findMaxCritOpponent(HeroBattleEntity[] defTeam)
        {
            int index = -1;
            int maxHp = -1;
            for (int i = 0; i < defTeam.Length; i++)
            {
                if (defTeam[i] != null && defTeam[i].point[BattleConfig.HP] > 0 && (defTeam[i].canTarget()))
                {
                    if (defTeam[i].point[BattleConfig.CRIT] > maxHp)
                    {
                        maxHp = defTeam[i].point[BattleConfig.CRIT];
                        index = i;
                    }
                }
            }
            return index;
        }

        /// <summary>
        /// Finds the highest ATK point, with the same tie and empty-result rules as the other max
        /// finders. findOpponent calls it on defTeam for one code and on atkTeam for another.
        /// </summary>
        private int findMaxAtkOpponent(HeroBattleEntity[] defTeam)
        {
            int index = -1;
            int maxAtk = -1;
            for (int i = 0; i < defTeam.Length; i++)
            {
                if (defTeam[i] != null && defTeam[i].point[BattleConfig.HP] > 0 && (defTeam[i].canTarget()))
                {
                    if (defTeam[i].point[BattleConfig.ATK] > maxAtk)
                    {
                        maxAtk = defTeam[i].point[BattleConfig.ATK];
                        index = i;
                    }
                }
            }
            return index;
        }

        /// <summary>
        /// Finds the highest ANGER point. OPP_HEAL_MAX_ANGER calls it with defTeam, so there it
        /// picks from the opposing side.
        /// </summary>
        private int findMaxAngerInTeam(HeroBattleEntity[] defTeam)
        {
            int index = -1;
            int maxAnger = -1;
            for (int i = 0; i < defTeam.Length; i++)
            {
                if (defTeam[i] != null && defTeam[i].point[BattleConfig.HP] > 0 && (defTeam[i].canTarget()))
                {
                    if (defTeam[i].point[BattleConfig.ANGER] > maxAnger)
                    {
                        maxAnger = defTeam[i].point[BattleConfig.ANGER];
                        index = i;
                    }
                }
            }
            return index;
        }

        /// <summary>
        /// Finds the highest DEF point among living, targetable heroes. The lowest slot wins ties.
        /// </summary>
        private int findMaxDefOpponent(HeroBattleEntity[] defTeam)
        {
            int index = -1;
            int maxDef = -1;
            for (int i = 0; i < defTeam.Length; i++)
            {
                if (defTeam[i] != null && defTeam[i].point[BattleConfig.HP] > 0 && (defTeam[i].canTarget()))
                {
                    if (defTeam[i].point[BattleConfig.DEF] > maxDef)
                    {
                        maxDef = defTeam[i].point[BattleConfig.DEF];
                        index = i;
                    }
                }
            }
            return index;
        }

        /// <summary>
        /// Chooses whom to heal: the healer itself if below maxHp, otherwise the damaged living
        /// ally whose slot number is closest to attPos by plain index difference, not grid
        /// position. Example: a full-HP healer in slot 4 with damaged allies in slots 1 and 6 picks
        /// 6 (difference 2 against 3); with allies in slots 3 and 5 the lower slot 3 wins. With
        /// nobody damaged it returns attPos. canTarget is not checked here.
        /// </summary>
        private int findHealOpponent(int attPos, HeroBattleEntity[] attTeam)
        {
            if (attTeam[attPos].point[BattleConfig.HP] < attTeam[attPos].maxHp)
            {
                return attPos;
            }
            int index = attPos;
            int miniPos = 100;
            for (int i = 0; i < attTeam.Length; i++)
            {
                if (i != attPos && attTeam[i] != null && attTeam[i].point[BattleConfig.HP] > 0 && attTeam[i].point[BattleConfig.HP] < attTeam[i].maxHp && (miniPos > Math.Abs(attPos - i)))
                {
                    miniPos = Math.Abs(attPos - i);
                    index = i;
                }
            }
            return index;
        }

        /// <summary>
        /// Performs one hero's action and returns the HeroAttackEntity that describes it; a
        /// non-null selectedHero marks a counterattack. The steps run in this order: effects on the
        /// attacker before it acts, skill choice and anger update, own-side effects, then each
        /// attack entry's damage and hits. Next come opposing-side effects when the skill has no
        /// attack entry, the attacker's HP change from reflected damage, and finally the removal
        /// pass.
        /// </summary>
        private HeroAttackEntity attack(bool isTeam1, int pos, HeroBattleEntity[] atkTeam, HeroBattleEntity[] defTeam, int skillIndex, HeroBattleEntity selectedHero)
        {
            // Logs each living hero of both teams before the action; these lines change no state.
            debug("########################################################## " + atkTeam[pos].team + " " + pos);
            debug("------------------ Status team 1 : ");
            debug("pos heroId anger pos");
            for (int i = 0; i < team1.Length; i++)
            {
                if (team1[i] != null && team1[i].point[BattleConfig.HP] > 0)
                {
                    debug(i + " " + team1[i].id + " " + team1[i].point[BattleConfig.ANGER] + " " + team1[i].point[BattleConfig.HP]);
                }

            }
            debug("------------------ Status team 2 : ");
            debug("pos heroId anger pos");
            for (int i = 0; i < team2.Length; i++)
            {
                if (team2[i] != null && team2[i].point[BattleConfig.HP] > 0)
                {
                    debug(i + " " + team2[i].id + " " + team2[i].point[BattleConfig.ANGER] + " " + team2[i].point[BattleConfig.HP]);
                }

            }

            // Sums the reflectHp values returned by every hit. addHeroInfo applies the total to
            // the attacker's HP at the end.
            int reflectHp = 0;
            HeroAttackEntity builder = new HeroAttackEntity();
            builder.Pos = pos;
            HeroBattleEntity hero = atkTeam[pos];
            // An effect with id 26 on the attacker forces the basic skill at index 0, overriding
            // the requested index. Since skillIndex is then not -1, anger is raised below instead
            // of being checked against 100.
            if (hero.mEffect.ContainsKey(26))
            {
                skillIndex = 0;
            }
            // burnOut and poison run on the attacker before it acts and write into the same
            // builder as its hits.
            hero.burnOut(builder);
            hero.poison(builder);
            hero.CountTurn = hero.CountTurn + 1;
            // Counting effects tick only on the hero's own action, not when it answers with a
            // counter.
            if (selectedHero == null)
            {
                for (int i = 0; i < BattleUtil.getSize(BattleConfig.EFFECT_COUNTING); i++)
                {
                    hero.countEffect(BattleUtil.getIndex(BattleConfig.EFFECT_COUNTING, i), true);
                }
            }
            // A skillIndex of -1 means choose by anger. Example: AngerPercent 100 with two skills
            // uses skill 1 and sets Anger to 0. AngerPercent 100 with one skill uses skill 0 and
            // leaves anger unchanged. AngerPercent 60 uses skill 0 and calls increaseAnger.
            if (skillIndex == -1)
            {
                if (hero.AngerPercent >= 100)
                {
                    if (hero.aSkill.Count > 1)
                    {
                        skillIndex = 1;
                        hero.Anger = 0;
                    }
                    else
                    {
                        skillIndex = 0;
                    }
                }
                else
                {
                    skillIndex = 0;
                    hero.increaseAnger(true, false);
                }

            }
            else
            {
                // An out-of-range requested index falls back to 0. Any skill index of 1 or higher
                // spends all anger, while a basic skill adds anger only on the hero's own action.
                skillIndex = (skillIndex < 0 || skillIndex >= hero.aSkill.Count) ? 0 : skillIndex;
                if (skillIndex >= 1)
                {
                    hero.Anger = 0;
                }
                else if (selectedHero == null)
                {
                    hero.increaseAnger(true, false);
                }
            }
            // isRage is true for any skill index above 0 and reaches each hit as its isSkill flag.
            // isFightBack reaches beAttack as its fightback flag.
            bool isFightBack = selectedHero != null;
            bool isRage = skillIndex > 0;
            builder.AtkType = skillIndex;
            IList<BattleEffectEntity> aSkill = hero.aSkill[skillIndex].skills;
            IList<BattleEffectEntity> aBuffSkill = new List<BattleEffectEntity>();
            // First pass over the skill's entries: every effect entry is collected into
            // aBuffSkill, including ones aimed at the opposing side. Own-side effects are applied
            // right away, before any damage.
            for (int j = 0; j < aSkill.Count; j++)
            {
                BattleEffectEntity skill = aSkill[j];
                if (skill.type == BattleConfig.SKILL_EFFECT)
                {
                    aBuffSkill.Add(skill);
                    if (skill != null && isMySide(skill.opponent))
                    {
                        // Effect type 4 applies no buff. When recallHero finds one of its listed
                        // allies alive, the attacker instead makes an extra hit at its raw ATK on
                        // the nearest defender through normalAttack. That call sets
                        // builder.AtkType to ANGER_NORMAL, replacing the skill index stored above.
                        if (skill.effect_type == 4)
                        {
                            if (recallHero(builder, hero, atkTeam))
                            {
                                reflectHp += normalAttack(builder, atkTeam, defTeam, hero, hero.point[BattleConfig.ATK], findOpponent(pos, defTeam));
                            }

                        }
                        else
                        {
                            // Other own-side effects go to every living target that findOpponent
                            // returns for the entry's code.
                            IList<HeroBattleEntity> aOpp = findOpponent(skill.opponent, pos, atkTeam, defTeam, selectedHero);
                            foreach (HeroBattleEntity sp in aOpp)
                            {
                                if (sp != null && sp.point[BattleConfig.HP] > 0)
                                {
                                    sp.beBuff(builder, hero, skill);
                                }
                            }
                        }
                    }

                }
            }
            // Becomes true once the skill has any attack entry. It then suppresses the final
            // opposing-side pass, because those effects are applied per hit in
            // checkEffectAfterAttack.
            bool atkAsHp = false;
            for (int j = 0; j < aSkill.Count; j++)
            {
                BattleEffectEntity skill = aSkill[j];
                if (skill.type == BattleConfig.SKILL_ATTACK)
                {
                    atkAsHp = true;
                    // Each EFFECT_ATK_AS_INCREASE entry adds its percent to specPoint[0] for this
                    // attack entry only. The loop after the hits subtracts the same amounts, so
                    // both loops must read the same aBuffSkill for specPoint[0] to return to its
                    // prior value.
                    foreach (BattleEffectEntity sp in aBuffSkill)
                    {
                        if (sp != null && sp.type == BattleConfig.SKILL_EFFECT && sp.effect_type == BattleConfig.EFFECT_ATK_AS_INCREASE)
                        {
                            hero.specPoint[0] += sp.percent;
                        }
                    }
                    debug("Atk Skill len doi thu");
                    // Damage is built in steps, each adding a truncated percentage of the running
                    // total. The order is ATK times the entry's percent, then SPEC_DMG, then the
                    // normal or rage bonus, and for rage skills a bonus by target code. Example:
                    // Atk 1000 and percent 150 give 1500; SPEC_DMG 10 makes 1650; SPEC_DMG_RAGE 20
                    // makes 1980; an OPP_ALL entry with SPEC_DMG_ALL 5 makes 2079.
                    int attack = hero.Atk * skill.percent / 100;
                    attack += (int)(attack * hero.specPoint[BattleConfig.SPEC_DMG] / 100.0f);
                    if (skillIndex == 0)
                    {
                        attack += (int)(attack * hero.specPoint[BattleConfig.SPEC_DMG_NORMAL] / 100.0f);
                    }
                    else if (skillIndex > 0)
                    {
                        attack += (int)(attack * hero.specPoint[BattleConfig.SPEC_DMG_RAGE] / 100.0f);
                        if (skill.opponent == BattleConfig.OPP_BACK_COLUMN)
                        {
                            attack += (int)(attack * hero.specPoint[BattleConfig.SPEC_DMG_BACK_COL] / 100.0f);

                        }
                        else if (skill.opponent == BattleConfig.OPP_ALL)
                        {
                            attack += (int)(attack * hero.specPoint[BattleConfig.SPEC_DMG_ALL] / 100.0f);
                        }
                        else if (skill.opponent == BattleConfig.OPP_FRONT_E)
                        {
                            attack += (int)(attack * hero.specPoint[BattleConfig.SPEC_DMG_SINGLE] / 100.0f);
                        }

                    }
                    // Applies a plain hit to every target of the entry's code. getColumnAttack may
                    // halve the value once per living hero in front of each target.
                    if (skill.effect_type == BattleConfig.EFFECT_ATK)
                    {
                        debug("skill danh thuong");
                        IList<HeroBattleEntity> aOpp = findOpponent(skill.opponent, pos, atkTeam, defTeam, selectedHero);
                        foreach (HeroBattleEntity se in aOpp)
                        {
                            reflectHp += checkEffectAfterAttack(builder, atkTeam, defTeam, hero, getColumnAttack(defTeam, attack, skill.opponent, se.pos), se.pos, false, isRage, false, skill, aBuffSkill, isFightBack);
                        }
                    }
                    else if (skill.effect_type == BattleConfig.EFFECT_ATK_INCREASE_EFFECT)
                    {
                        debug("skill danh co kha nang tang dam");
                        IList<HeroBattleEntity> aOpp = findOpponent(skill.opponent, pos, atkTeam, defTeam, selectedHero);
                        foreach (HeroBattleEntity se in aOpp)
                        {
                            // The bonus roll is made separately for each target. A nextRand()
                            // result below infor[SKILL_INFOR_ZERO] adds infor[SKILL_INFOR_ONE]
                            // percent before the column reduction; with attack 2000 and a bonus of
                            // 50 the value becomes 3000.
                            if (nextRand() < skill.infor[BattleConfig.SKILL_INFOR_ZERO])
                            {
                                reflectHp += checkEffectAfterAttack(builder, atkTeam, defTeam, hero, getColumnAttack(defTeam, attack + attack * skill.infor[BattleConfig.SKILL_INFOR_ONE] / 100, skill.opponent, se.pos), se.pos, false, isRage, false, skill, aBuffSkill, isFightBack);
                            }
                            else
                            {
                                reflectHp += checkEffectAfterAttack(builder, atkTeam, defTeam, hero, getColumnAttack(defTeam, attack, skill.opponent, se.pos), se.pos, false, isRage, false, skill, aBuffSkill, isFightBack);
                            }
                        }
                    }
                    else if (skill.effect_type == BattleConfig.EFFECT_ATK_CHECK_EFFECT)
                    {
                        debug("skill danh co kha nang tang dam");
                        IList<HeroBattleEntity> aOpp = findOpponent(skill.opponent, pos, atkTeam, defTeam, selectedHero);
                        foreach (HeroBattleEntity se in aOpp)
                        {
                            // Targets carrying EFFECT_FOOD take infor[SKILL_INFOR_ZERO] percent
                            // more. This branch and EFFECT_ATK_BONE pass the value without
                            // getColumnAttack.
                            if (se.mEffect.ContainsKey(BattleConfig.EFFECT_FOOD))
                            {
                                reflectHp += checkEffectAfterAttack(builder, atkTeam, defTeam, hero, attack + attack * skill.infor[BattleConfig.SKILL_INFOR_ZERO] / 100, se.pos, false, isRage, false, skill, aBuffSkill, isFightBack);
                            }
                            else
                            {
                                reflectHp += checkEffectAfterAttack(builder, atkTeam, defTeam, hero, attack, se.pos, false, isRage, false, skill, aBuffSkill, isFightBack);
                            }
                        }
                    }
                    else if (skill.effect_type == BattleConfig.EFFECT_ATK_BONE)
                    {
                        IList<HeroBattleEntity> aOpp = findOpponent(skill.opponent, pos, atkTeam, defTeam, selectedHero);
                        foreach (HeroBattleEntity se in aOpp)
                        {
                            reflectHp += checkEffectAfterAttack(builder, atkTeam, defTeam, hero, attack, se.pos, false, isRage, false, skill, aBuffSkill, isFightBack);

                        }
                    }
                    else if (skill.effect_type == BattleConfig.EFFECT_ATK_BASE_HP)
                    {
                        IList<HeroBattleEntity> aOpp = findOpponent(skill.opponent, pos, atkTeam, defTeam, selectedHero);
                        foreach (HeroBattleEntity se in aOpp)
                        {
                            // Damage here ignores the built-up value. It is the target's current
                            // HP times percent / 100, or twice the attacker's Atk against a boss.
                            // Example: a non-boss target at 8000 HP with percent 20 takes an
                            // attack value of 1600.
                            attack = se.getPoint(BattleConfig.HP) * skill.percent / 100;
                            if (se.isBoss)
                            {
                                attack = hero.Atk * 2;
                            }
                            reflectHp += checkEffectAfterAttack(builder, atkTeam, defTeam, hero, attack, se.pos, false, isRage, false, skill, aBuffSkill, isFightBack);
                        }
                    }
                    else if (skill.effect_type == BattleConfig.EFFECT_ATK_KILL_NO_ANGER)
                    {
                        // Hits only the nearest defender from the distance table, whatever the
                        // entry's code or selectedHero, with forceCrit set to true.
                        int defPos = findOpponent(pos, defTeam);

                        reflectHp += checkEffectAfterAttack(builder, atkTeam, defTeam, hero, attack, defPos, true, isRage, false, skill, aBuffSkill, isFightBack);
                    }
                    else if (skill.effect_type == BattleConfig.EFFECT_ATK_HERO_CLASS)
                    {
                        int defPos = findOpponent(pos, defTeam);
                        // Also targets the nearest defender. If its heroClass equals
                        // infor[SKILL_INFOR_ZERO], the attack gains the raw ATK point times
                        // infor[SKILL_INFOR_ONE] / 100, unscaled by the bonuses above. Example:
                        // ATK 1000 with a value of 30 adds 300.
                        if (defTeam[defPos].heroClass == skill.infor[BattleConfig.SKILL_INFOR_ZERO])
                        {
                            attack += hero.point[BattleConfig.ATK] * skill.infor[BattleConfig.SKILL_INFOR_ONE] / 100;
                            // With at least five infor values, an extra effect is built from
                            // infor[SKILL_INFOR_TWO] to infor[SKILL_INFOR_FOUR] before the hit
                            // resolves. A positive infor[SKILL_INFOR_THREE] applies it to the
                            // attacker; otherwise it goes to the target.
                            if (BattleUtil.getSize(skill.infor) >= 5)
                            {
                                if (skill.infor[BattleConfig.SKILL_INFOR_THREE] > 0)
                                {
                                    hero.beBuff(builder, hero, new BattleEffectEntity(skill.infor[BattleConfig.SKILL_INFOR_TWO], skill.infor[BattleConfig.SKILL_INFOR_THREE], skill.infor[BattleConfig.SKILL_INFOR_FOUR]));
                                }
                                else
                                {
                                    defTeam[defPos].beBuff(builder, hero, new BattleEffectEntity(skill.infor[BattleConfig.SKILL_INFOR_TWO], skill.infor[BattleConfig.SKILL_INFOR_THREE], skill.infor[BattleConfig.SKILL_INFOR_FOUR]));
                                }
                            }
                        }
                        reflectHp += checkEffectAfterAttack(builder, atkTeam, defTeam, hero, attack, defPos, false, isRage, false, skill, aBuffSkill, isFightBack);
                    }
                    else if (skill.effect_type == BattleConfig.EFFECT_ATK_EFFECT_DMG)
                    {
                        IList<HeroBattleEntity> aOpp = findOpponent(skill.opponent, pos, atkTeam, defTeam, selectedHero);
                        foreach (HeroBattleEntity se in aOpp)
                        {
                            // Targets already carrying the effect id in infor[SKILL_INFOR_ZERO]
                            // take infor[SKILL_INFOR_ONE] percent more, applied before the column
                            // reduction.
                            if (se.mEffect.ContainsKey(skill.infor[BattleConfig.SKILL_INFOR_ZERO]))
                            {
                                reflectHp += checkEffectAfterAttack(builder, atkTeam, defTeam, hero, getColumnAttack(defTeam, attack + attack * skill.infor[BattleConfig.SKILL_INFOR_ONE] / 100, skill.opponent, se.pos), se.pos, false, isRage, false, skill, aBuffSkill, isFightBack);
                            }
                            else
                            {
                                reflectHp += checkEffectAfterAttack(builder, atkTeam, defTeam, hero, getColumnAttack(defTeam, attack, skill.opponent, se.pos), se.pos, false, isRage, false, skill, aBuffSkill, isFightBack);
                            }
                        }
                    }
                    else if (skill.effect_type == BattleConfig.EFFECT_ATK_COUNTING)
                    {
                        IList<HeroBattleEntity> aOpp = findOpponent(skill.opponent, pos, atkTeam, defTeam, selectedHero);
                        foreach (HeroBattleEntity se in aOpp)
                        {
                            // A positive infor[0] sends an attack value of 0 through
                            // checkEffectAfterAttack, so beAttack and the per-hit effects still
                            // run on each target. Otherwise the built-up value is used.
                            if (skill.infor[0] > 0)
                            {
                                int ccCount = 0;
                                reflectHp += checkEffectAfterAttack(builder, atkTeam, defTeam, hero, getColumnAttack(defTeam, ccCount, skill.opponent, se.pos), se.pos, false, isRage, false, skill, aBuffSkill, isFightBack);
                            }
                            else
                            {
                                reflectHp += checkEffectAfterAttack(builder, atkTeam, defTeam, hero, getColumnAttack(defTeam, attack, skill.opponent, se.pos), se.pos, false, isRage, false, skill, aBuffSkill, isFightBack);
                            }
                        }
                    }
                    else if (skill.effect_type == BattleConfig.EFFECT_CONVERT_POINT)
                    {
                        int defPos = findOpponent(pos, defTeam);
                        reflectHp += checkEffectAfterAttack(builder, atkTeam, defTeam, hero, attack, defPos, false, isRage, false, skill, aBuffSkill, isFightBack);
                        // If the nearest defender ends at exactly 0 HP after the hit, the
                        // attacker's anger is set to MAX_ANGER.
                        if (defTeam[defPos].point[BattleConfig.HP] == 0)
                        {
                            hero.Anger = BattleConfig.MAX_ANGER;
                        }
                    }
                    else if (skill.effect_type == BattleConfig.EFFECT_CONVERT_DAMAGE)
                    {
                        int defPos = findOpponent(pos, defTeam);
                        // Adds percent of the target's missing HP, then raises the result to at
                        // least the attacker's Atk; a boss target takes twice Atk instead.
                        // Example: maxHp 10000 at 4000 HP with percent 10 adds 600.
                        attack += (defTeam[defPos].maxHp - defTeam[defPos].point[BattleConfig.HP]) * skill.percent / 100;
                        attack = attack < hero.Atk ? hero.Atk : attack;
                        if (defTeam[defPos].isBoss)
                        {
                            attack = hero.Atk * 2;
                        }
                        reflectHp += checkEffectAfterAttack(builder, atkTeam, defTeam, hero, attack, defPos, false, isRage, false, skill, aBuffSkill, isFightBack);
                    }
                    else if (skill.effect_type == BattleConfig.EFFECT_SWAP_POSITION)
                    {
                        // The position swap itself happens in checkEffectAfterAttack, keyed on
                        // this entry's effect type.
                        int defPos = findOpponent(pos, defTeam);
                        reflectHp += checkEffectAfterAttack(builder, atkTeam, defTeam, hero, attack, defPos, false, isRage, false, skill, aBuffSkill, isFightBack);
                    }
                    else
                    {
                        debug("-----------Skill chua ro---------------" + " effect_type" + skill.effect_type + " " + hero.id);
                    }
                    // Undoes the specPoint[0] increase made before this entry's damage.
                    foreach (BattleEffectEntity sp in aBuffSkill)
                    {
                        if (sp != null && sp.type == BattleConfig.SKILL_EFFECT && sp.effect_type == BattleConfig.EFFECT_ATK_AS_INCREASE)
                        {
                            hero.specPoint[0] -= sp.percent;
                        }
                    }
                }
            }
            // Effect types 4 and 7 are excluded from the opposing-side pass below.
            IList<int?> loopCheckEffect = BattleUtil.arrayToListInt(4, 7);
            // Runs only when the skill had no attack entry. Each opposing-side effect then goes to
            // every target of its code, with no HP test here, unlike the own-side pass.
            if (!atkAsHp)
            {
                foreach (BattleEffectEntity skill in aBuffSkill)
                {
                    if (skill != null && !loopCheckEffect.Contains(skill.effect_type) && isOppSide(skill.opponent))
                    {
                        IList<HeroBattleEntity> aOpp = findOpponent(skill.opponent, pos, atkTeam, defTeam, selectedHero);
                        foreach (HeroBattleEntity sp in aOpp)
                        {
                            sp.beBuff(builder, hero, skill);
                        }
                    }
                }
            }
            // Records the attacker's state last, after its HP has been adjusted by the summed
            // reflectHp.
            addHeroInfo(builder, hero, reflectHp, aBuffSkill, defTeam, true);
            // Outside counterattacks, checkRemoveEffect fills aRemove for each id in
            // EFFECT_REMOVE, and the collected entries are added to the builder.
            if (selectedHero == null)
            {
                IList<int?> aRemove = new List<int?>();
                for (int i = 0; i < BattleUtil.getSize(BattleConfig.EFFECT_REMOVE); i++)
                {
                    checkRemoveEffect(aRemove, BattleUtil.getIndex(BattleConfig.EFFECT_REMOVE, i));
                }
                builder.addAllRemoveEffect(aRemove);
            }
            return builder;
        }

        /// <summary>
        /// Resolves one hit on defTeam[defPos] and records it as an AtkInfoEntity in the builder's
        /// opposing list. beAttack supplies the hit type, damage, lost HP, reflect value and
        /// counter flag. The method then records any seal removal, applies opposing-side effects on
        /// a landed hit, performs an EFFECT_SWAP_POSITION swap and updates team1 tallies. It
        /// returns the reflected HP for the caller to sum.
        /// </summary>
        internal virtual int checkEffectAfterAttack(HeroAttackEntity builder, HeroBattleEntity[] atkTeam, HeroBattleEntity[] defTeam, HeroBattleEntity hero, int attack, int defPos, bool forceCrit, bool isSkill, bool isAreaAtk, BattleEffectEntity skill, IList<BattleEffectEntity> aBuffSkill, bool fightback)
        {
            int atkPos = hero.Pos;
            bool atkIsTeam1 = hero.Team == BattleConfig.TEAM1 ? true : false;
            AtkInfoEntity atkEntity = new AtkInfoEntity();
            atkEntity.Pos = defPos;

            AttackInfoEntity retAtk = defTeam[defPos].beAttack(hero, attack, forceCrit, isSkill, isAreaAtk, fightback);
            addRemoveSeal(builder, retAtk, defTeam[defPos]);
            atkEntity.AtkType = retAtk.type;
            atkEntity.EffectHp = retAtk.damage;
            // Hp is read right after the hit and before any swap, so the record shows the struck
            // hero's HP.
            atkEntity.Hp = defTeam[defPos].point[BattleConfig.HP];
            bool hasEffect = false;
            foreach (BattleEffectEntity effect in aBuffSkill)
            {
                // Opposing-side effects land only if the target survived, the hit was not ATK_MISS
                // and the effect type is not 8. Membership is tested directly in OPP_SIDE, so
                // codes that isOppSide decodes by division count here only if OPP_SIDE lists them.
                if (defTeam[defPos].point[BattleConfig.HP] > 0 && retAtk.type != BattleConfig.ATK_MISS && effect != null && effect.effect_type != 8 && BattleUtil.containIntValue(BattleConfig.OPP_SIDE, effect.opponent))
                {
                    defTeam[defPos].beBuff(builder, hero, effect);
                    hasEffect = true;
                }
            }
            // When no effect was applied, the record's EffectType is set to 0; otherwise this
            // method leaves it unchanged.
            if (!hasEffect)
            {
                atkEntity.EffectType = 0;
            }
            atkEntity.Anger = defTeam[defPos].AngerPercent;
            atkEntity.ChangePos = -1;
            // Searches the target's column behind it (defPos + 3, + 6, ...) and swaps the target
            // with the first living hero found, fixing both Pos fields. ChangePos records the slot
            // the target moved to. Example: target in slot 1, slot 4 empty, slot 7 alive: the two
            // swap and ChangePos is 7.
            if (skill.effect_type == BattleConfig.EFFECT_SWAP_POSITION)
            {
                for (int i = defPos + 3; i >= 0 && i < team1.Length; i += 3)
                {
                    if (defTeam[i] != null && defTeam[i].point[BattleConfig.HP] > 0)
                    {
                        atkEntity.ChangePos = i;
                        HeroBattleEntity item = defTeam[i];
                        defTeam[i] = defTeam[defPos];
                        defTeam[defPos] = item;
                        defTeam[defPos].Pos = defPos;
                        defTeam[i].Pos = i;
                        break;
                    }
                }
            }

            builder.addOppTeam(atkEntity);
            // Only team1 attackers add to totalDamage, which sums lost HP rather than raw damage.
            if (hero.team == BattleConfig.TEAM1)
            {
                totalDamage += retAtk.looseHp;
            }
            // Kills by team1 are counted per attacker slot. After a swap, defTeam[defPos] is the
            // hero moved in from behind, so this test reads that hero's HP.
            if (atkIsTeam1 && defTeam[defPos].point[BattleConfig.HP] == 0)
            {
                numberHeroKill[atkPos]++;
            }
            // A hit that reports a counter stores its slot. atkBuilder reads it once the whole
            // action is done, so the last such hit wins.
            if (retAtk.fightBack)
            {
                fightBackPos = defPos;
            }
            return retAtk.reflectHp;
        }

        /// <summary>
        /// Returns true as soon as it finds a living ally whose id is in the five-value aFollower
        /// list, and false if the scan finds none.
        /// </summary>
        internal virtual bool recallHero(HeroAttackEntity builder, HeroBattleEntity atkHero, HeroBattleEntity[] attTeam)
        {
            IList<int?> aFollower = BattleUtil.arrayToListInt(103, 104, 105, 106, 107);
            IList<int?> aInDie = new List<int?>();
            IList<int?> aAlive = new List<int?>();
            bool isInTeam = false;
            for (int i = 0; i < attTeam.Length; i++)
            {
                if (attTeam[i] != null)
                {
                    if (attTeam[i].point[BattleConfig.HP] > 0 && aFollower.Contains(attTeam[i].id))
                    {
                        isInTeam = true;
                        break;
                    }
                    else if (!aFollower.Contains(attTeam[i].id))
                    {
                        aAlive.Add(i);
                    }
                    else
                    {
                        aInDie.Add(i);
                    }
                }
                else
                {
                    aInDie.Add(i);
                }

            }
            return isInTeam;
        }

        /// <summary>
        /// Resolves a plain hit with no skill flags and no effects, recording it the way
        /// checkEffectAfterAttack does. It sets builder.AtkType to ANGER_NORMAL, updates team1 kill
        /// and damage tallies and fightBackPos, and returns the reflected HP.
        /// </summary>
        internal virtual int normalAttack(HeroAttackEntity builder, HeroBattleEntity[] atkTeam, HeroBattleEntity[] defTeam, HeroBattleEntity hero, int attack, int defPos)
        {
            int atkPos = hero.Pos;
            bool atkIsTeam1 = hero.team == BattleConfig.TEAM1 ? true : false;
            builder.AtkType = BattleConfig.ANGER_NORMAL;
            // When the attacker's AtkSleep is true, the record is marked EFFECT_SLEEP and setSleep
            // is called on the target with the attacker's side and slot, whether or not the target
            // survived.
            bool atkSleep = hero.AtkSleep;
            AtkInfoEntity atkEntity = new AtkInfoEntity();
            atkEntity.Pos = defPos;

            AttackInfoEntity retAtk = defTeam[defPos].beAttack(hero, attack, false, false, false, false);
            addRemoveSeal(builder, retAtk, defTeam[defPos]);

            atkEntity.AtkType = retAtk.type;
            atkEntity.EffectHp = retAtk.damage;
            atkEntity.Hp = defTeam[defPos].point[BattleConfig.HP];
            atkEntity.EffectType = atkSleep ? BattleConfig.EFFECT_SLEEP : 0;
            atkEntity.Anger = defTeam[defPos].AngerPercent;
            atkEntity.ChangePos = -1;

            builder.addOppTeam(atkEntity);
            if (atkSleep)
            {
                defTeam[defPos].setSleep(atkIsTeam1, atkPos);
            }
            if (atkIsTeam1 && defTeam[defPos].point[BattleConfig.HP] == 0)
            {
                numberHeroKill[atkPos]++;
            }
            if (hero.team == BattleConfig.TEAM1)
            {
                totalDamage += retAtk.looseHp;
            }
            if (retAtk.fightBack)
            {
                fightBackPos = defPos;
            }
            return retAtk.reflectHp;
        }

        /// <summary>
        /// Applies the summed reflect value to the hero's HP, clamped to 0..MAX_HP, then records
        /// its slot, HP, anger percent and the unclamped reflect value. Example: 900 of 1000 HP
        /// with +250 becomes 1000, and with -1200 it becomes 0. isAtkTeam selects the builder's
        /// own-team list instead of the opposing list.
        /// </summary>
        internal virtual void addHeroInfo(HeroAttackEntity builder, HeroBattleEntity hero, int reflectHp, IList<BattleEffectEntity> aBuffSkill, HeroBattleEntity[] defTeam, bool isAtkTeam)
        {
            int maxHp = hero.getPoint(BattleConfig.MAX_HP);
            int curHp = hero.getPoint(BattleConfig.HP);
            if (reflectHp > 0)
            {
                curHp = curHp + reflectHp > maxHp ? maxHp : curHp + reflectHp;
            }
            else
            {
                curHp = curHp + reflectHp < 0 ? 0 : curHp + reflectHp;
            }
            hero.setPoint(BattleConfig.HP, curHp);

            AtkInfoEntity atkEntity = new AtkInfoEntity();
            atkEntity.Pos = hero.Pos;
            atkEntity.Hp = hero.getPoint(BattleConfig.HP);
            atkEntity.Anger = hero.AngerPercent;
            atkEntity.EffectHp = reflectHp;
            atkEntity.ChangePos = -1;

            if (isAtkTeam)
            {
                builder.addMyTeam(atkEntity);
            }
            else
            {
                builder.addOppTeam(atkEntity);
            }
        }

        /// <summary>
        /// When beAttack reports removeSeal, adds a (team, slot, EFFECT_SEAL) triple for the struck
        /// hero to the builder's removal list. checkEffectAfterAttack calls it before any swap, so
        /// hero.Pos is still the struck slot.
        /// </summary>
        internal virtual void addRemoveSeal(HeroAttackEntity builder, AttackInfoEntity attInfor, HeroBattleEntity hero)
        {
            if (attInfor.removeSeal)
            {
                builder.addAllRemoveEffect(BattleUtil.arrayToListInt(hero.Team, hero.Pos, BattleConfig.EFFECT_SEAL));
            }
        }

        /// <summary>
        /// For codes listed in OPP_EFFECT_DAMAGE, halves the damage once per living hero in the
        /// same column at a lower row index than the target, using integer division. Example: a
        /// target in slot 7 (column 1, row 2) with living heroes in slots 1 and 4 turns 1000 into
        /// 500, then 250. Targets in slots 0-2 keep the full value, and other codes return attack
        /// unchanged.
        /// </summary>
        internal virtual int getColumnAttack(HeroBattleEntity[] defTeam, int attack, int oppType, int pos)
        {
            if (BattleUtil.containIntValue(BattleConfig.OPP_EFFECT_DAMAGE, oppType))
            {
                int columnIndex = pos % 3;
                int rowIndex = pos / 3;
                int returnAttack = attack;
                for (int i = 0; i < rowIndex; i++)
                {
                    if (defTeam[i * 3 + columnIndex] != null && defTeam[i * 3 + columnIndex].point[BattleConfig.HP] > 0)
                    {
                        returnAttack = returnAttack / 2;

                    }
                }
                return returnAttack;
            }
            return attack;
        }

        /// <summary>
        /// Decodes which side a target code addresses. Codes at or above TWO_OPPONENT are divided
        /// by it, and codes at or above ONE_OPPONENT by that value; a quotient of 1 means own side.
        /// Example: ONE_OPPONENT + k with k below ONE_OPPONENT, if still under TWO_OPPONENT, gives
        /// quotient 1. Smaller codes are looked up in MY_SIDE.
        /// </summary>
        internal virtual bool isMySide(int opponent)
        {
            if (opponent >= BattleConfig.TWO_OPPONENT)
            {
                return opponent / BattleConfig.TWO_OPPONENT == 1;
            }
            else if (opponent >= BattleConfig.ONE_OPPONENT)
            {
                return opponent / BattleConfig.ONE_OPPONENT == 1;
            }
            else
            {
                return BattleUtil.containIntValue(BattleConfig.MY_SIDE, opponent);
            }
        }

        /// <summary>
        /// Works like isMySide, but a quotient of 2 marks the opposing side, and smaller codes are
        /// looked up in OPP_SIDE. A code whose quotient is 3 or more belongs to neither side under
        /// either method.
        /// </summary>
        internal virtual bool isOppSide(int opponent)
        {
            if (opponent >= BattleConfig.TWO_OPPONENT)
            {
                return opponent / BattleConfig.TWO_OPPONENT == 2;
            }
            else if (opponent >= BattleConfig.ONE_OPPONENT)
            {
                return opponent / BattleConfig.ONE_OPPONENT == 2;
            }
            else
            {
                return BattleUtil.containIntValue(BattleConfig.OPP_SIDE, opponent);
            }
        }
    }
}
