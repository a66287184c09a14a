/*
 * Ranged attack that launches one projectile per enemy. Skill spawns each projectile at the caster
 * and pairs it with its target in a CardTarget. When a projectile's cast-finished hook fires,
 * onCastFinish plays "Ball", aims the projectile if isTransform is set, and tweens it to the
 * target. A Delay of the same length then calls onArrowFinish, which plays Hit, applies onHit to
 * that target, calls skillDone and plays the projectile's HitClip.
 */
namespace weldarel
{
    using UnityEngine;

    /// <summary>
    /// Pairs a projectile object with the enemy card it flies toward.
    /// </summary>
    public class CardTarget
    {
        public GameObject go;
        public CardHit hit;
    }
    public class CardAttackRange : CardAction
    {
        public CardAttackRange(CardSkill cardAction, CardHit[] cardTeamHit, CardHit[] cardEnemyHit)
            : base()
        {
            this.cardAction = cardAction;
            this.cardEnemyHit = cardEnemyHit;
            this.cardTeamHit = cardTeamHit;
        }

        public void onArrowFinish(object obj)
        {
            CardTarget target = (CardTarget)obj;
            Animator ani = target.go.GetComponentInChildren<Animator>();
            ani.Play("Hit");
            onHit(target.hit);
            // skillDone runs once for each projectile that lands.
            skillDone(null);


            //  Sound
            GGSoundManager.Sound.playSFX(mSkill.HitClip, false);
        }

        public override void onCastFinish(object data)
        {
            base.onCastFinish(data);
            CardTarget target = (CardTarget)data;
            Animator ani = target.go.GetComponent<Animator>();
            ani.Play("Ball");

            Vector3 p1 = cardAction.cardSkill.transform.position;
            Vector3 p2 = target.hit.cardHit.transform.position;

            Vector3 p3 = p2 - p1;

            if (target.go.GetComponent<GGSkill>().isTransform)
            {
                // Atan2(x, y) measures from the +y axis, and the negated angle turns the
                // projectile's up axis toward the target. A target straight to the right gives 90
                // degrees, so the rotation is -90.
                float angle = Mathf.Atan2(p3.x, p3.y) * Mathf.Rad2Deg;
                target.go.transform.rotation = Quaternion.Euler(0, 0, -angle);
            }

            // Flight time is the distance divided by 20 units per second, then divided by game
            // speed: 40 units at speed 2 takes 1 second.
            float dis = Vector3.Distance(cardAction.cardSkill.transform.position, target.hit.cardHit.transform.position) / 20f;

            dis /= BattleModel.getInstance().speedGame;
            TweenPosition tween = TweenPosition.Begin(target.go, dis, target.hit.cardHit.transform.position);
            Delay delay = new Delay(target.go, dis);
            delay.mCallBack = new CallFunc(onArrowFinish, target);
            delay.execute();
        }

        public override void Skill(object obj)
        {
            for (int i = 0; i < cardEnemyHit.Length; i++)
            {
                GameObject arrow = (GameObject)Object.Instantiate(prefabSkill,
                        cardAction.cardSkill.transform.position,
                        cardAction.cardSkill.transform.rotation);
                // The GGSkill may sit on a child object, but the CardTarget keeps the root object,
                // which is the one tweened.
                GGSkill gga = arrow.GetComponentInChildren<GGSkill>();
                CardTarget target = new CardTarget();
                target.go = arrow;
                target.hit = cardEnemyHit[i];
                gga.mEffectCall = new CallFunc(onCastFinish, target);
            }
        }
    }
}
