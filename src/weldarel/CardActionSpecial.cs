/*
 * Plays the special-skill effect at the card and finishes when that effect reports its cast. Cards
 * whose name contains "enemy" also play SpecialSkillEnemy. The effect's mEffectCall is bound to
 * this class's onCastFinish, which goes straight to Done. Only the private card field is set and
 * cardAction stays null, so Done skips the kill count and the layer change.
 */
using UnityEngine;
using System.Xml.Serialization;
namespace weldarel
{
    public class CardActionSpecial : CardAction
    {
        private CardSkill card;

        public CardActionSpecial(CardSkill card)
        {
            this.card = card;
        }
        public override void execute()
        {
            isStart = true;
            Object effect = Resources.Load("Prefabs/Unity/SpecialSkill", typeof(Object));
            GameObject effectInstance = Object.Instantiate(effect, card.cardSkill.transform.position, card.cardSkill.transform.rotation) as GameObject;
            Animator cardAnimator = card.cardSkill.GetComponent<Animator>();
            if (card.cardSkill.name.IndexOf("enemy") >= 0)
            {
                cardAnimator.Play("SpecialSkillEnemy");
            }
            GGSkill ggSkill = effectInstance.GetComponent<GGSkill>();
            ggSkill.mEffectCall = new CallFunc(onCastFinish);
        }

        public void onCastFinish(System.Object data)
        {
            Done();
        }
    }
}
