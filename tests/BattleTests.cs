using System.Collections.Generic;
using System.IO;
using battle.common;
using battle.common.entity;
using battle.dependence;
using battle.dependence.entity;
using melrano;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The battle simulation as the battle screen drives it: a whole battle from a PbBattlePrepare
    /// to a winner and a replay, and the rules it rests on (target choice, damage, effects).
    /// </summary>
    public class BattleTests
    {
        static BattleEffectEntity Effect(int type, int effectType, int opponent, int percent, int anim, params int[] infor)
        {
            return new BattleEffectEntity { type = type, effect_type = effectType, opponent = opponent, percent = percent, anim = anim, infor = infor };
        }

        /// <summary>
        /// Stats in the server's order (attack, defence, hp, crit, block, accuracy, flee, anger,
        /// anger rate, then the base values 9..15).
        /// </summary>
        static PbBattleHero Hero(int heroId, int pos, int atk, int def, int hp)
        {
            PbBattleHero hero = new PbBattleHero();
            hero.heroId = heroId;
            hero.pos = pos;
            hero.point.AddRange(new int[] { atk, def, hp, 300, 150, 300, 200, 50, 25, atk, def, hp, 200, 300, 300, 150, 0, 0, 0, 0 });
            hero.sSkill.AddRange(new int[] { 0, 0, 0, 0 });
            for (int i = 0; i < 20; i++)
            {
                hero.specPoint.Add(0f);
            }
            return hero;
        }

        /// <summary>
        /// What BattleModel.getHeroBattleEntity does, with the skills given here in place of the
        /// hero table: a basic hit on the nearest enemy, and a rage skill that hits everyone and
        /// may freeze them.
        /// </summary>
        static HeroBattleEntity Entity(int team, int heroClass, PbBattleHero hero)
        {
            HeroBattleEntity entity = new HeroBattleEntity();
            entity.isPvp = true;
            entity.id = hero.heroId;
            entity.heroClass = heroClass;
            entity.point = hero.point.ToArray();
            entity.team = team;
            entity.pos = hero.pos;
            entity.sSkill = hero.sSkill.ToArray();
            entity.specPoint = hero.specPoint.ToArray();
            entity.aSkill = new List<HeroSkillEntity>();
            entity.aSkill.Add(new HeroSkillEntity(new List<BattleEffectEntity> {
                Effect(BattleConfig.SKILL_ATTACK, BattleConfig.EFFECT_ATK, BattleConfig.OPP_FRONT_E, 100, 0) }, 1, 1));
            entity.aSkill.Add(new HeroSkillEntity(new List<BattleEffectEntity> {
                Effect(BattleConfig.SKILL_ATTACK, BattleConfig.EFFECT_ATK, BattleConfig.OPP_ALL, 80, 0),
                Effect(BattleConfig.SKILL_EFFECT, 1, BattleConfig.OPP_ALL, 30, BattleConfig.EFFECT_CONGELATION, 1) }, 1, 1));
            return entity;
        }

        static PVPMode Mode(PbBattlePrepare prepare)
        {
            PVPMode mode = (PVPMode)BattleUtil.getBattleSimulate();
            List<int?> rand = new List<int?>();
            foreach (int r in prepare.ranInt)
            {
                rand.Add(r);
            }
            mode.AngerHasTurn = false;
            mode.Random = rand;
            mode.MaxRound = prepare.numberRound;
            HeroBattleEntity[] team1 = new HeroBattleEntity[9];
            HeroBattleEntity[] team2 = new HeroBattleEntity[9];
            foreach (PbBattleHero hero in prepare.team1)
            {
                team1[hero.pos] = Entity(1, 1 + hero.pos % 5, hero);
            }
            foreach (PbBattleHero hero in prepare.team2)
            {
                team2[hero.pos] = Entity(2, 1 + (hero.pos + 2) % 5, hero);
            }
            mode.setTeam(true, team1);
            mode.setTeam(false, team2);
            mode.BattleType = prepare.battleType;
            return mode;
        }

        static PbBattlePrepare Prepare()
        {
            PbBattlePrepare prepare = new PbBattlePrepare();
            prepare.battleId = 7;
            prepare.numberRound = 20;
            System.Random random = new System.Random(3);
            for (int i = 0; i < 100; i++)
            {
                prepare.ranInt.Add(random.Next(0, 100));
            }
            for (int pos = 0; pos < 5; pos++)
            {
                prepare.team1.Add(Hero(10 + pos, pos, 1000, 400, 8000));
                prepare.team2.Add(Hero(20 + pos, pos + 2, 950, 400, 8000));
            }
            return prepare;
        }

        [Fact]
        public void WholeBattleEndsWithWinnerAndReplaysTheSame()
        {
            PbBattlePrepare prepare = Prepare();
            PVPMode mode = Mode(prepare);
            List<HeroAttackEntity> actions = new List<HeroAttackEntity>();
            IList<HeroAttackEntity> turn;
            // Like BattleScene.genActionList in auto: every hero at full anger asks for its skill.
            do
            {
                ClientInput input = new ClientInput();
                IList<int?> anger = mode.TeamAnger;
                for (int i = 0; i < anger.Count; i += 2)
                {
                    if (anger[i + 1] >= 100)
                    {
                        input.aPos.Add(anger[i] + 1);
                    }
                }
                turn = mode.simulate(input);
                if (turn != null)
                {
                    actions.AddRange(turn);
                }
                Assert.True(actions.Count < 10000);
            } while (turn != null);

            Assert.True(mode.TeamWin == 1 || mode.TeamWin == 2);
            Assert.NotEmpty(actions);
            HeroBattleEntity[] loser = mode.getTeam(mode.TeamWin == 2);
            Assert.True(mode.Round >= 20 || System.Array.TrueForAll(loser, h => h == null || h.getPoint(BattleConfig.HP) == 0));
            // What the battle screen reads of each action: a side, board slots and effect triples.
            foreach (HeroAttackEntity action in actions)
            {
                Assert.True(action.Team == 1 || action.Team == 2);
                Assert.InRange(action.Pos, 0, 8);
                foreach (AtkInfoEntity hit in action.OppTeam)
                {
                    Assert.InRange(hit.Pos, 0, 8);
                }
                Assert.Equal(0, action.StatusEffect.Count % 3);
            }

            // The replay: the prepared battle and the inputs, as GGHttpRequest.verifyBattle sends them.
            PbBattleReplay replay = new PbBattleReplay();
            replay.preparedBattle = prepare;
            foreach (ClientInput input in mode.AInput)
            {
                PbInput pbInput = new PbInput();
                pbInput.turn = input.turn;
                foreach (int? pos in input.aPos)
                {
                    pbInput.aPos.Add(pos.Value);
                }
                replay.aInput.Add(pbInput);
            }
            Assert.NotEmpty(replay.aInput);
            MemoryStream stream = new MemoryStream();
            new PbMethodSerializer().Serialize(stream, replay);
            PbBattleReplay read = GGHttpRequest.parse<PbBattleReplay>(stream.ToArray());

            // Played back as BattleModel does in replay: the inputs recorded for each turn.
            PVPMode replayMode = Mode(read.preparedBattle);
            List<HeroAttackEntity> replayed = new List<HeroAttackEntity>();
            int index = 0;
            for (int step = 1; ; step++)
            {
                ClientInput input = new ClientInput();
                while (index < read.aInput.Count && read.aInput[index].turn <= step)
                {
                    if (read.aInput[index].turn == step)
                    {
                        foreach (int pos in read.aInput[index].aPos)
                        {
                            input.aPos.Add(pos);
                        }
                    }
                    index++;
                }
                turn = replayMode.simulate(input);
                if (turn == null)
                {
                    break;
                }
                replayed.AddRange(turn);
            }
            Assert.Equal(mode.TeamWin, replayMode.TeamWin);
            Assert.Equal(actions.Count, replayed.Count);
            for (int i = 0; i < actions.Count; i++)
            {
                Assert.Equal(actions[i].Team, replayed[i].Team);
                Assert.Equal(actions[i].Pos, replayed[i].Pos);
                Assert.Equal(actions[i].AtkType, replayed[i].AtkType);
            }
        }

        /// <summary>
        /// The first attacker (team 1, slot 0) hits the nearest living enemy by DefaultMode.distance:
        /// from slot 0 that is slot 0, then 3 (same column), before slots 1 and 2.
        /// </summary>
        [Fact]
        public void BasicHitTargetsNearestEnemy()
        {
            PbBattlePrepare prepare = Prepare();
            PVPMode mode = Mode(prepare);
            IList<HeroAttackEntity> first = mode.simulate(new ClientInput());
            Assert.Equal(1, first[0].Team);
            Assert.Equal(0, first[0].Pos);
            Assert.Equal(3, first[0].OppTeam[0].Pos);

            PbBattlePrepare front = Prepare();
            front.team2.Clear();
            front.team2.Add(Hero(30, 1, 950, 400, 8000));
            front.team2.Add(Hero(31, 0, 950, 400, 8000));
            PVPMode frontMode = Mode(front);
            Assert.Equal(0, frontMode.simulate(new ClientInput())[0].OppTeam[0].Pos);
        }

        /// <summary>
        /// Defence 500 halves a hit (0.002 x 500 / (1 + 0.002 x 500)), and the class table scales
        /// it: class 1 on class 1 is even, class 1 on class 2 is strong (x1.2).
        /// </summary>
        [Fact]
        public void DamageFollowsDefenceAndClass()
        {
            PVPMode mode = (PVPMode)BattleUtil.getBattleSimulate();
            mode.Random = new List<int?> { 50 };
            PbBattleHero attackerHero = Hero(1, 0, 1000, 0, 5000);
            attackerHero.point[3] = 0;
            HeroBattleEntity attacker = Entity(1, 1, attackerHero);
            HeroBattleEntity even = Entity(2, 1, Hero(2, 0, 1000, 500, 5000));
            HeroBattleEntity weak = Entity(2, 2, Hero(3, 1, 1000, 500, 5000));
            mode.setTeam(true, new HeroBattleEntity[] { attacker, null, null, null, null, null, null, null, null });
            mode.setTeam(false, new HeroBattleEntity[] { even, weak, null, null, null, null, null, null, null });

            Assert.Equal(500, even.beAttack(attacker, 1000, false, false, false, false).looseHp);
            Assert.Equal(4500, even.getPoint(BattleConfig.HP));
            Assert.Equal(600, weak.beAttack(attacker, 1000, false, false, false, false).looseHp);
        }

        /// <summary>
        /// A freeze that lands is reported as a team, slot, effect triple; the frozen hero cannot
        /// be targeted and loses its turn.
        /// </summary>
        [Fact]
        public void FreezeLandsAndStopsTheHero()
        {
            PVPMode mode = (PVPMode)BattleUtil.getBattleSimulate();
            mode.Random = new List<int?> { 10 };
            HeroBattleEntity caster = Entity(1, 1, Hero(1, 0, 1000, 400, 5000));
            HeroBattleEntity target = Entity(2, 2, Hero(2, 0, 1000, 400, 5000));
            mode.setTeam(true, new HeroBattleEntity[] { caster, null, null, null, null, null, null, null, null });
            mode.setTeam(false, new HeroBattleEntity[] { target, null, null, null, null, null, null, null, null });

            HeroAttackEntity builder = new HeroAttackEntity();
            target.beBuff(builder, caster, Effect(BattleConfig.SKILL_EFFECT, 1, BattleConfig.OPP_FRONT_E, 100, BattleConfig.EFFECT_CONGELATION, 1));

            Assert.Equal(new int?[] { 2, 0, BattleConfig.EFFECT_CONGELATION }, builder.StatusEffect);
            Assert.True(target.mEffect.ContainsKey(BattleConfig.EFFECT_CONGELATION));
            Assert.False(target.canTarget());
            Assert.True(target.isMatLuot(true));
        }
    }
}
