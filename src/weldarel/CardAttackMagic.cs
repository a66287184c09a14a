/*
 * Magic attack: onCastFinish runs at once, with no cast animation. Then one effect spawns on each
 * enemy's card and starts its hit animation, and each effect's hit hook passes its own CardHit to
 * onHit.
 */
namespace weldarel
{
    using UnityEngine;

    public class CardAttackMagic : CardAction
    {
        public CardAttackMagic(CardSkill cardAction, CardHit[] cardTeamHit, CardHit[] cardEnemyHit)
            : base()
        {
            this.cardAction = cardAction;
            this.cardEnemyHit = cardEnemyHit;
            this.cardTeamHit = cardTeamHit;
        }

        public override void Skill(object obj)
        {
            onCastFinish(null);
            for (int i = 0; i < cardEnemyHit.Length; i++)
            {
                GameObject hit = (GameObject)Object.Instantiate(prefabSkill,
                        cardEnemyHit[i].cardHit.transform.position,
                        cardEnemyHit[i].cardHit.transform.rotation);

                GGSkill gga = hit.GetComponent<GGSkill>();
                gga.runHit();
                gga.mEffectHit = new CallFunc(onHit, cardEnemyHit[i]);
                // Only the first effect reports skillDone, so completion follows that one effect.
                // With no enemies, skillDone is never wired.
                if (i == 0)
                {
                    gga.mCallBack = new CallFunc(skillDone, null);
                }
            }
        }
    }
}
