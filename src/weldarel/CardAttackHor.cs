/*
 * Card attack that fires one GGSkillHor effect and spreads damage in three waves. Skill wires the
 * effect's hooks back to this action: wave one hits enemies at posHero 0 to 2, wave two 3 to 5,
 * and wave three 6 to 8. The cast-finished hook goes to onCastFinish and the completion hook to
 * skillDone.
 */
namespace weldarel
{
    using UnityEngine;

    public class CardAttackHor : CardAction
    {
        public CardAttackHor(CardSkill cardAction, CardHit[] cardTeamHit, CardHit[] cardEnemyHit)
            : base()
        {
            this.cardAction = cardAction;
            this.cardEnemyHit = cardEnemyHit;
            this.cardTeamHit = cardTeamHit;
        }

        public override void Skill(object obj)
        {
            // The effect spawns at cardAction.posSkill with no rotation, not at the caster's
            // transform.
            GameObject hit = (GameObject)Object.Instantiate(prefabSkill, cardAction.posSkill, Quaternion.identity);
            GGSkillHor gga = hit.GetComponent<GGSkillHor>();
            // All hooks are in place before runHit starts the animation that calls them.
            gga.mCallBack = new CallFunc(skillDone, null);
            gga.mEffectHit1 = new CallFunc(onHit1, null);
            gga.mEffectHit2 = new CallFunc(onHit2, null);
            gga.mEffectHit3 = new CallFunc(onHit3, null);
            gga.mEffectCall = new CallFunc(onCastFinish, null);
            gga.runHit();
            // A caster whose object name contains "enemy" gets the effect mirrored on both x and
            // y. The two-argument Vector3 constructor also sets the z scale to 0.
            if (cardAction.cardSkill.name.IndexOf("enemy") >= 0)
            {
                Vector3 scale = new Vector3(-hit.transform.localScale.x, -hit.transform.localScale.y);
                hit.transform.localScale = scale;
            }
        }

        public void onHit1(object data)
        {
            for (int i = 0; i < cardEnemyHit.Length; i++)
            {
                // An enemy whose posHero lies outside 0 to 8 is hit by none of the three waves.
                if (cardEnemyHit[i].mHit.posHero == 0
                    || cardEnemyHit[i].mHit.posHero == 1
                    || cardEnemyHit[i].mHit.posHero == 2)
                {
                    onCardHit(cardAction, cardEnemyHit[i]);
                }
            }
        }

        public void onHit2(object data)
        {
            for (int i = 0; i < cardEnemyHit.Length; i++)
            {
                if (cardEnemyHit[i].mHit.posHero == 3
                    || cardEnemyHit[i].mHit.posHero == 4
                    || cardEnemyHit[i].mHit.posHero == 5)
                {
                    onCardHit(cardAction, cardEnemyHit[i]);
                }
            }
        }

        public void onHit3(object data)
        {
            for (int i = 0; i < cardEnemyHit.Length; i++)
            {
                if (cardEnemyHit[i].mHit.posHero == 6
                    || cardEnemyHit[i].mHit.posHero == 7
                    || cardEnemyHit[i].mHit.posHero == 8)
                {
                    onCardHit(cardAction, cardEnemyHit[i]);
                }
            }
        }
    }
}
