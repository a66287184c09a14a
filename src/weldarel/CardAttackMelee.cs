/*
 * Melee attack: after the base Skill step, one effect spawns at the caster's transform and starts
 * its hit animation. Its hooks go to onHit with null data, to onCastFinish and to skillDone, and
 * HitClip plays as soon as the effect is created.
 */
namespace weldarel
{
    using UnityEngine;

    public class CardAttackMelee : CardAction
    {
        public CardAttackMelee(CardSkill cardAction, CardHit[] cardTeamHit, CardHit[] cardEnemyHit)
            : base()
        {
            this.cardAction = cardAction;
            this.cardEnemyHit = cardEnemyHit;
            this.cardTeamHit = cardTeamHit;
        }

        public override void Skill(object obj)
        {
            base.Skill(obj);
            GameObject skillCast = (GameObject)Object.Instantiate(prefabSkill,
                    cardAction.cardSkill.transform.position,
                    cardAction.cardSkill.transform.rotation);

            GGSkill gga = skillCast.GetComponent<GGSkill>();
            gga.runHit();
            gga.mCallBack = new CallFunc(skillDone, null);
            // onHit receives null data here rather than a particular CardHit.
            gga.mEffectHit = new CallFunc(onHit, null);
            gga.mEffectCall = new CallFunc(onCastFinish, null);

            //  Sound
            GGSoundManager.Sound.playSFX(gga.HitClip, false);

            // Casters whose name contains "enemy" mirror the effect on x and y, and the new z
            // scale is 0.
            if (cardAction.cardSkill.name.IndexOf("enemy") >= 0)
            {
                Vector3 scale = new Vector3(-skillCast.transform.localScale.x, -skillCast.transform.localScale.y);
                skillCast.transform.localScale = scale;
            }
        }
    }
}
