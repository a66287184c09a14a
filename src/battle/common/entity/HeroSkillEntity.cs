/*
 * Bundles a list of battle effects with a duration and a recovery value, all stored as passed to
 * the constructor with no checks or copying.
 */
using battle.dependence.entity;
using System.Collections.Generic;
namespace battle.common.entity
{
    public class HeroSkillEntity
    {
        public int duration;
        public int recovery;
        public IList<BattleEffectEntity> skills;

        public HeroSkillEntity(IList<BattleEffectEntity> skills, int duration, int recovery)
        {
            this.skills = skills;
            this.duration = duration;
            this.recovery = recovery;
        }
    }
}
