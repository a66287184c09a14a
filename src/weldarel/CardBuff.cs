/*
 * Buff action that spawns one effect on each card in cardEnemyHit and starts its hit animation.
 * Each effect's hit hook carries its own CardHit, and only the first effect reports skillDone.
 * onHit is overridden, so hits go to onCardHealth instead of the base hit handling.
 */
namespace weldarel
{
    using UnityEngine;

    public class CardBuff : CardAction
    {
        public CardBuff(CardSkill cardAction, CardHit[] cardTeamHit, CardHit[] cardEnemyHit)
            : base()
        {
            this.cardAction = cardAction;
            this.cardEnemyHit = cardEnemyHit;
            this.cardTeamHit = cardTeamHit;
        }

        public override void Skill(object obj)
        {
            for (int i = 0; i < cardEnemyHit.Length; i++)
            {
                GameObject hit = (GameObject)Object.Instantiate(prefabSkill,
                        cardEnemyHit[i].cardHit.transform.position,
                        Quaternion.identity);

                GGSkill gga = hit.GetComponent<GGSkill>();
                gga.runHit();
                gga.mEffectHit = new CallFunc(onHit, cardEnemyHit[i]);
                if (i == 0)
                {
                    gga.mCallBack = new CallFunc(skillDone, null);
                }
            }
        }

        /// <summary>
        /// With null data, onCardHealth runs on every card in cardEnemyHit; otherwise it runs only
        /// on the given card.
        /// </summary>
        public override void onHit(object data)
        {
            if (data == null)
            {
                for (int i = 0; i < cardEnemyHit.Length; i++)
                {
                    onCardHealth(cardEnemyHit[i]);
                }
            }
            else
            {
                CardHit card = (CardHit)data;
                onCardHealth(card);
            }
        }
    }
}
