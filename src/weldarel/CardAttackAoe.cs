/*
 * An area attack that spawns the skill's hit effect and connects it to the base class's flow. For
 * enemy cards, transforming skills appear at a fixed point and others appear at the card, flipped
 * on both axes using the prefab's scale. The effect's callbacks call onHit for damage numbers,
 * onCastFinish for the Attack animation and skillDone to apply results and finish. runHit then
 * starts the effect.
 */
using UnityEngine;
using System.Xml.Serialization;
using System;

namespace weldarel
{
    public class CardAttackAoe : CardAction
    {
        public CardAttackAoe(CardSkill cardAction, CardHit[] cardTeamHit, CardHit[] cardEnemyHit)
        {
            this.cardAction = cardAction;
            this.cardEnemyHit = cardEnemyHit;
            this.cardTeamHit = cardTeamHit;
        }


        public override void Skill(System.Object obj)
        {
            GameObject skillInstance;
            if (cardAction.cardSkill.name.IndexOf("enemy") >= 0)
            {
                if (mSkill.isTransform)
                {
                    skillInstance = MonoBehaviour.Instantiate(prefabSkill, new Vector3(0, -5.7f), Quaternion.identity) as GameObject;
                }
                else
                {
                    skillInstance = MonoBehaviour.Instantiate(prefabSkill, cardAction.cardSkill.transform.position, Quaternion.identity) as GameObject;
                    Vector3 direction = new Vector3(-mSkill.transform.localScale.x, -mSkill.transform.localScale.y);
                    skillInstance.transform.localScale = direction;
                }


            }
            else
            {
                skillInstance = MonoBehaviour.Instantiate(prefabSkill, cardAction.cardSkill.transform.position, Quaternion.identity) as GameObject;
            }

            GGSkill ggSkill = skillInstance.GetComponent<GGSkill>();
            ggSkill.mCallBack = new CallFunc(skillDone);
            ggSkill.mEffectHit = new CallFunc(onHit);

            ggSkill.mEffectCall = new CallFunc(onCastFinish);

            ggSkill.runHit();
        }
    }
}
