/*
 * Data holders that pair scene card GameObjects with battle models for animation steps. GameAction
 * groups one skill card with its hit cards. CardSkill keeps the attack, the skill name, a target
 * position and the card's starting position. CardHit and CardRemoveEff pair a card with a hit or
 * an effect-removal model, and CardMove holds a duration and a destination. None of them has logic
 * beyond field assignment.
 */
using UnityEngine;


    public class GameAction
    {
        public GameObject cardSkill;
        public GameObject[] cardHit;
    }

   

    public class CardSkill
    {
        public GameObject cardSkill;
        public Vector3 posSkill;
        public Vector3 currentPos;
        public string skill;
        public HeroAttackModel mAttack;

        public CardSkill(GameObject cardSkill, HeroAttackModel mAttack, string skill, Vector3 posSkill) {
            this.cardSkill = cardSkill;
            this.mAttack = mAttack;
            this.skill = skill;
            this.posSkill = posSkill;
            // This captures the card's position once, at construction, and later moves do not
            // update it. A null cardSkill throws here.
            currentPos = cardSkill.transform.position;
        }
    }

    public class CardHit
    {
        public GameObject cardHit;
        public HeroHitModel mHit;

        public CardHit(GameObject cardHit, HeroHitModel mHit)
        {
            this.cardHit = cardHit;
            this.mHit = mHit;
        }
    }

    public class CardRemoveEff
    {
        public GameObject card;
        public HeroRemoveEffect eff;

        public CardRemoveEff(GameObject card, HeroRemoveEffect eff)
        {
            this.card = card;
            this.eff = eff;
        }
    }

    public class CardMove
    {
        public float duration;
        public Vector3 position;

        public CardMove(float duration, Vector3 position)
        {
            this.duration = duration;
            this.position = position;
        }
    }
