/*
 * Applies status-effect changes to cards in one step. For each entry, a negative typeEff is passed
 * to removeEffect, while zero or a positive value is added with a second argument of 1. Done then
 * completes the action at once.
 */
namespace weldarel
{
    using UnityEngine;

    public class CardRemoveEffect : CardAction
    {
        private CardRemoveEff[] listCard;
        public CardRemoveEffect(CardRemoveEff[] listCard)
        {
            this.listCard = listCard;
        }

        public override void execute()
        {
            isStart = true;
            for (int i = 0; i < listCard.Length; i++)
            {
                // Each entry's card must carry a CardHero component.
                CardHero card = listCard[i].card.GetComponent<CardHero>();
                if (listCard[i].eff.typeEff < 0)
                {
                    Debug.Log("Xoa hieu ung " + listCard[i].eff.typeEff);
                    card.removeEffect(listCard[i].eff.typeEff);
                }
                else
                {
                    Debug.Log("Them hieu ung " + listCard[i].eff.typeEff);
                    card.addEffect(listCard[i].eff.typeEff, 1);
                }
            }
            Done();
        }
    }
}
