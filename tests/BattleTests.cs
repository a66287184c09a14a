// The battle: a mission fight started from the world map and played by the battle screen, the
// simulation as BattleModel runs it (heroes and skills from the game data), and the rules it rests
// on (target choice, damage, effects).
using System.Collections.Generic;
using System.IO;
using System.Linq;
using battle.common;
using battle.common.entity;
using battle.dependence;
using battle.dependence.entity;
using melrano;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using Object = UnityEngine.Object;
using static Tests.TestGame;

namespace Tests
{
    public class BattleTests
    {
        /// <summary>
        /// A server hero: stats in the server's order (attack, defence, hp, crit, block, accuracy,
        /// flee, anger, anger rate, then the base values 9..15, 11 being the full hp).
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

        /// <summary>Five heroes of the data a side; team 2 stands one column over.</summary>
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
                prepare.team1.Add(Hero(1 + pos, pos, 1000, 400, 8000));
                prepare.team2.Add(Hero(1 + (pos + 2) % 5, pos + 2, 950, 400, 8000));
            }
            return prepare;
        }

        /// <summary>The battle message the server sends, as BattleModel.parseData reads it.</summary>
        static PbBattleInfo Info(PbBattlePrepare prepare)
        {
            MemoryStream stream = new MemoryStream();
            new PbMethodSerializer().Serialize(stream, prepare);
            PbBattleInfo info = new PbBattleInfo();
            info.mode = BattleModel.MODE_HAS_INPUT;
            info.data = stream.ToArray();
            return info;
        }

        /// <summary>Turns as BattleScene.genActionList plays them in auto, until a turn has no action.</summary>
        static List<HeroAttackModel> PlayAuto(BattleModel model)
        {
            List<HeroAttackModel> actions = new List<HeroAttackModel>();
            do
            {
                ClientInput input = new ClientInput();
                IList<int?> anger = model.mode.TeamAnger;
                for (int i = 0; i < anger.Count; i += 2)
                {
                    if (anger[i + 1] >= 100)
                    {
                        input.aPos.Add(anger[i] + 1);
                    }
                }
                model.simulate(input);
                actions.AddRange(model.lstAttack);
                Assert.True(actions.Count < 10000);
            } while (model.lstAttack.Count > 0);
            return actions;
        }

        [Fact]
        public void MissionFightFromTheMapPlaysToTheEndAndUnlocksTheNext()
        {
            LogIn();
            // The world map button of the home's bottom menu.
            Object.FindObjectOfType<MenuBottomScript>().onWorldMapClick();
            Until(() => Object.FindObjectOfType<MapScript>() != null);
            // The player's current mission is 3 (login answer); 4 is locked.
            Object.FindObjectOfType<MapScript>().m_Missions.First(m => m.idMission == 4).onClickUI();
            Assert.True(Toasted("Ải này chưa được mở!"));
            Object.FindObjectOfType<MapScript>().m_Missions.First(m => m.idMission == 3).onClickUI();
            Object.FindObjectOfType<PopupMapMission>().onAttackClick();

            // Answered by stubs/Servers/data/game/1000.json: heroes 1 and 2 against 3 and 4.
            Until(() => SceneManager.GetActiveScene().name == "BattleScene");
            Assert.Equal("WorldMapScene", BattleModel.getInstance().backScene);
            Until(() => GameObject.Find("card_enemy_1") != null);
            Assert.Equal(4, GameObject.Find("card_enemy_1").GetComponent<CardHero>().mHero.id);
            // The sound object that the login screen made plays one of the two battle tracks.
            AudioSource music = Field<AudioSource>(Object.FindObjectOfType<GGSoundManagerEditor>(), "m_AudioSource");
            Assert.True(music.isPlaying);
            Assert.Contains(music.clip, new[] { Resources.Load<AudioClip>("Sounds/fight"), Resources.Load<AudioClip>("Sounds/fight1") });

            // The battle plays over frames to its end; the verify answer (1001.json) opens the popup.
            HashSet<GGSkill> played = new HashSet<GGSkill>();
            Until(() => { PlayEffectClips(played); return Object.FindObjectOfType<PopupEndGame>() != null; }, 60);
            Assert.NotEmpty(played);
            Assert.True(GameObject.Find("card_enemy_0").GetComponent<CardHero>().barHealth.transform.localScale.x < 1);
            Assert.NotEqual(0, BattleModel.getInstance().mode.TeamWin);
            // Closing the result goes back to the map, where the won mission has unlocked the next.
            Object.FindObjectOfType<PopupEndGame>().buttonCloseClick();
            Until(() => SceneManager.GetActiveScene().name == "WorldMapScene" && Object.FindObjectOfType<MapScript>() != null);
            Assert.Equal(4, UserModel.User.mapNow.idMission);
            Object.FindObjectOfType<MapScript>().m_Missions.First(m => m.idMission == 4).onClickUI();
            Assert.NotNull(Object.FindObjectOfType<PopupMapMission>());
            Assert.Empty(TestGame.Exceptions());
        }

        [Fact]
        public void ChallengeFromTheRankScreenReplaysTheServersBattle()
        {
            LogIn();
            Game.Instance.netControl.loadScene("RankScene", false);
            Until(() => Object.FindObjectOfType<RankScene>() != null);
            // A player's row in the ranking opens his card; its challenge is confirmed.
            PopupAccountBriefInfo.ShowYourSelf(2002);
            Object.FindObjectOfType<PopupAccountBriefInfo>().challengeChat();
            Confirm(" Khiêu chiến mất <color=yellow>5 vàng</color>. Bạn có chắc chắn không?");

            // Answered by 259.json: a finished battle (mode 0) that the battle screen replays.
            Until(() => SceneManager.GetActiveScene().name == "BattleScene");
            Assert.Equal(2, BattleModel.getInstance().lstAttack.Count);
            HashSet<GGSkill> played = new HashSet<GGSkill>();
            Until(() => { PlayEffectClips(played); return Object.FindObjectOfType<PopupEndGame>() != null; }, 60);
            Assert.Equal(0f, GameObject.Find("card_enemy_0").GetComponent<CardHero>().barHealth.transform.localScale.x);
            Assert.Equal("HomeScene", BattleModel.getInstance().backScene);
            Assert.Empty(TestGame.Exceptions());
        }

        [Fact]
        public void WholeBattleEndsWithWinnerAndReplaysTheSame()
        {
            LogIn();
            PbBattlePrepare prepare = Prepare();
            BattleModel.getInstance().parseData(Info(prepare));
            Assert.Equal(3, BattleModel.getInstance().mode.getTeam(false)[2].heroClass);
            List<HeroAttackModel> actions = PlayAuto(BattleModel.getInstance());

            PVPMode mode = BattleModel.getInstance().mode;
            Assert.True(mode.TeamWin == 1 || mode.TeamWin == 2);
            HeroBattleEntity[] loser = mode.getTeam(mode.TeamWin == 2);
            Assert.True(mode.Round >= 20 || System.Array.TrueForAll(loser, h => h == null || h.getPoint(BattleConfig.HP) == 0));
            // What the battle screen reads of each action: a side, board slots and effect triples.
            foreach (HeroAttackModel action in actions)
            {
                Assert.True(action.teamId == 1 || action.teamId == 2);
                Assert.InRange(action.posHero, 0, 8);
                Assert.All(action.lstActionHero, hit => Assert.InRange(hit.posHero, 0, 8));
            }

            // The replay: the prepared battle with the inputs played, replayed by BattleModel.
            foreach (ClientInput input in mode.AInput)
            {
                PbInput pbInput = new PbInput();
                pbInput.turn = input.turn;
                foreach (int? pos in input.aPos)
                {
                    pbInput.aPos.Add(pos.Value);
                }
                prepare.inputs.Add(pbInput);
            }
            Assert.NotEmpty(prepare.inputs);
            int teamWin = mode.TeamWin;
            BattleModel.resetData();
            BattleModel.getInstance().parseDataReplay(Info(prepare));
            List<HeroAttackModel> replayed = new List<HeroAttackModel>();
            do
            {
                BattleModel.getInstance().simulate(null);
                replayed.AddRange(BattleModel.getInstance().lstAttack);
            } while (BattleModel.getInstance().lstAttack.Count > 0);
            Assert.Equal(teamWin, BattleModel.getInstance().mode.TeamWin);
            Assert.Equal(actions.Count, replayed.Count);
            for (int i = 0; i < actions.Count; i++)
            {
                Assert.Equal(actions[i].teamId, replayed[i].teamId);
                Assert.Equal(actions[i].posHero, replayed[i].posHero);
                Assert.Equal(actions[i].actAttackId, replayed[i].actAttackId);
            }
        }

        /// <summary>
        /// The first attacker (team 1, slot 0) hits the nearest living enemy by DefaultMode.distance:
        /// from slot 0 that is slot 0, then 3 (same column), before slots 1 and 2.
        /// </summary>
        [Fact]
        public void BasicHitTargetsNearestEnemy()
        {
            LogIn();
            BattleModel model = BattleModel.getInstance();
            model.parseData(Info(Prepare()));
            model.simulate(new ClientInput());
            Assert.Equal(1, model.lstAttack[0].teamId);
            Assert.Equal(0, model.lstAttack[0].posHero);
            Assert.Equal(3, model.lstAttack[0].lstActionHero[0].posHero);

            PbBattlePrepare front = Prepare();
            front.team2.Clear();
            front.team2.Add(Hero(3, 1, 950, 400, 8000));
            front.team2.Add(Hero(4, 0, 950, 400, 8000));
            BattleModel.resetData();
            BattleModel.getInstance().parseData(Info(front));
            BattleModel.getInstance().simulate(new ClientInput());
            Assert.Equal(0, BattleModel.getInstance().lstAttack[0].lstActionHero[0].posHero);
        }

        /// <summary>
        /// Defence 500 halves a hit (0.002 x 500 / (1 + 0.002 x 500)), and the class table scales
        /// it: class 1 on class 1 is even, class 1 on class 2 is strong (x1.2).
        /// </summary>
        [Fact]
        public void DamageFollowsDefenceAndClass()
        {
            LogIn();
            BattleModel model = BattleModel.getInstance();
            model.mode.Random = new List<int?> { 50 };
            PbBattleHero attackerHero = Hero(1, 0, 1000, 0, 5000);
            attackerHero.point[3] = 0;
            HeroBattleEntity attacker = model.getHeroBattleEntity(1, attackerHero);
            HeroBattleEntity even = model.getHeroBattleEntity(2, Hero(1, 0, 1000, 500, 5000));
            HeroBattleEntity weak = model.getHeroBattleEntity(2, Hero(2, 1, 1000, 500, 5000));
            model.mode.setTeam(true, new HeroBattleEntity[] { attacker, null, null, null, null, null, null, null, null });
            model.mode.setTeam(false, new HeroBattleEntity[] { even, weak, null, null, null, null, null, null, null });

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
            LogIn();
            BattleModel model = BattleModel.getInstance();
            model.mode.Random = new List<int?> { 10 };
            HeroBattleEntity caster = model.getHeroBattleEntity(1, Hero(1, 0, 1000, 400, 5000));
            HeroBattleEntity target = model.getHeroBattleEntity(2, Hero(2, 0, 1000, 400, 5000));
            model.mode.setTeam(true, new HeroBattleEntity[] { caster, null, null, null, null, null, null, null, null });
            model.mode.setTeam(false, new HeroBattleEntity[] { target, null, null, null, null, null, null, null, null });

            HeroAttackEntity builder = new HeroAttackEntity();
            BattleEffectEntity freeze = new BattleEffectEntity { type = BattleConfig.SKILL_EFFECT, effect_type = 1, opponent = BattleConfig.OPP_FRONT_E, percent = 100, anim = BattleConfig.EFFECT_CONGELATION, infor = new int[] { 1 } };
            target.beBuff(builder, caster, freeze);

            Assert.Equal(new int?[] { 2, 0, BattleConfig.EFFECT_CONGELATION }, builder.StatusEffect);
            Assert.True(target.mEffect.ContainsKey(BattleConfig.EFFECT_CONGELATION));
            Assert.False(target.canTarget());
            Assert.True(target.isMatLuot(true));

            // A little immunity (5%) resists only rolls below it: this roll of 10 freezes.
            HeroBattleEntity guarded = model.getHeroBattleEntity(2, Hero(3, 1, 1000, 400, 5000));
            model.mode.setTeam(false, new HeroBattleEntity[] { target, guarded, null, null, null, null, null, null, null });
            guarded.specPoint[14] = 500;
            guarded.beBuff(new HeroAttackEntity(), caster, freeze);
            Assert.True(guarded.mEffect.ContainsKey(BattleConfig.EFFECT_CONGELATION));
        }

        /// <summary>
        /// The target codes of skills (PVPMode.findOpponent): the front row is the first of the rows
        /// 0-2, 3-5, 6-8 with a living hero; codes ending _OPP pick from the other side; the two
        /// lowest hp are the two lowest however they come; zero defence still has a highest.
        /// </summary>
        [Fact]
        public void SkillTargetCodesPickTheirHeroes()
        {
            LogIn();
            BattleModel model = BattleModel.getInstance();
            HeroBattleEntity[] own = new HeroBattleEntity[9];
            own[0] = model.getHeroBattleEntity(1, Hero(1, 0, 1000, 400, 5000));
            own[1] = model.getHeroBattleEntity(1, Hero(2, 1, 1000, 400, 3000));
            own[2] = model.getHeroBattleEntity(1, Hero(3, 2, 1000, 300, 2000));
            HeroBattleEntity[] enemy = new HeroBattleEntity[9];
            for (int pos = 3; pos < 6; pos++)
            {
                enemy[pos] = model.getHeroBattleEntity(2, Hero(pos - 2, pos, 1000, pos == 4 ? 100 : 400, 5000));
            }
            System.Reflection.MethodInfo find = typeof(PVPMode).GetMethod("findOpponent", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance,
                new[] { typeof(int), typeof(int), typeof(HeroBattleEntity[]), typeof(HeroBattleEntity[]), typeof(HeroBattleEntity) });
            System.Func<int, HeroBattleEntity[], IList<HeroBattleEntity>> targets = (code, enemies) => (IList<HeroBattleEntity>)find.Invoke(model.mode, new object[] { code, 0, own, enemies, null });

            Assert.Equal(new[] { 3, 4, 5 }, targets(BattleConfig.OPP_FRONT_COLUMN, enemy).Select(h => h.pos));
            Assert.Same(enemy[4], targets(BattleConfig.OPP_HEAL_MIN_DEF_OPP, enemy).Single());
            Assert.Same(own[2], targets(BattleConfig.OPP_HEAL_MIN_DEF, enemy).Single());
            Assert.Equal(new[] { 1, 2 }, targets(BattleConfig.OPP_HEAL_2_MIN_HP, enemy).Select(h => h.pos).OrderBy(pos => pos));
            HeroBattleEntity[] bare = { model.getHeroBattleEntity(2, Hero(1, 0, 1000, 0, 5000)), null, null, null, null, null, null, null, null };
            Assert.Same(bare[0], targets(BattleConfig.OPP_ATK_MAX_DEF, bare).Single());
        }

        /// <summary>Honour by each hero's kills: two give 20, and one hero may kill all nine.</summary>
        [Fact]
        public void HonourCountsEveryHerosKills()
        {
            PVPMode mode = new PVPMode();
            int[] kills = Field<int[]>(mode, "numberHeroKill");
            kills[0] = 2;
            kills[1] = 9;
            Assert.Equal(20, mode.BonusHornor);
        }
    }
}
