/*
 * Records one battle action: the round, the acting team and position, the action id, two lists of
 * HeroHitModel results, the effects removed by team and position, and any summoned
 * HeroBattleEntity. The ATK_ and SUMMON codes are static ints rather than constants, so they can
 * be reassigned.
 */
using System.Collections.Generic;
using battle.common.entity;

public class HeroRemoveEffect
{
    public int team;
    public int pos;

    public int typeEff;
    public HeroRemoveEffect()
    {
    }
};
public class HeroAttackModel 
{
	public static int ATK_NORMAL = 0;
	public static int ATK_SKILL1 = 1;
	public static int ATK_SKILL2 = 2;
	public static int SUMMON = 3;

	public int round;
	public int teamId;
    public int posHero;
    public int actAttackId;

    public List<HeroHitModel> lstActionHero = new List<HeroHitModel>();
    public List<HeroHitModel> lstActionHeroMe = new List<HeroHitModel>();
	public List<HeroRemoveEffect> lstEffectRemove = new List<HeroRemoveEffect>();
	public List<HeroBattleEntity> heroSumon = new List<HeroBattleEntity>();
	public HeroAttackModel ()
	{
	}
}
