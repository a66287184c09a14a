/*
 * Summon action. execute marks it started, calls ChangeOrderSkill on the caster and goes to
 * onMoveFinish without any movement tween. Skill spawns one summon effect per entry in
 * mAttack.heroSumon at that entry's battle slot. The last effect's cast-finished hook runs
 * onCastFinish, which creates the summoned heroes through initCardHero and then calls Done. Done
 * applies hit effects, counts dead targets, updates the health of cardHitMe and destroys
 * skillCast.
 */
namespace weldarel
{
    using UnityEngine;

    public class CardSummon : CardAction
    {
        public CardHit[] cardHit;
        public CardHit[] cardHitMe;
        private float timeScale, timeMove;

        public CardSummon(CardSkill cardAction, CardHit[] cardHitMe, CardHit[] cardHit)
            : base()
        {
            this.cardAction = cardAction;
            this.cardHit = cardHit;
            this.cardHitMe = cardHitMe;
        }

        public override void Skill(object obj)
        {
            // The scene must contain an object named "GameController" that carries a BattleScene.
            BattleScene bs = GameObject.Find("GameController").GetComponent<BattleScene>();

            Debug.Log("init new hero " + cardAction.mAttack.heroSumon.Count);
            for (int i = 0; i < cardAction.mAttack.heroSumon.Count; i++)
            {
                GameObject card = loadSkillPrefab(cardAction.skill);
                Debug.Log(cardAction.skill);
                Vector3 pos = bs.listPositionMe[(int)cardAction.mAttack.heroSumon[i].pos].position;
                // The slot index reads listPositionMe by default, and team 2 reads
                // listPositionEnemy instead. For example, pos 3 on team 2 spawns at
                // listPositionEnemy[3].
                if (cardAction.mAttack.heroSumon[i].team == 2)
                {
                    pos = bs.listPositionEnemy[(int)cardAction.mAttack.heroSumon[i].pos].position;
                }
                GameObject hit = (GameObject)Object.Instantiate(card,
                        pos,
                        cardAction.cardSkill.transform.rotation);

                GGSkill gga = hit.GetComponent<GGSkill>();

                // Only the last summon's effect triggers onCastFinish. With an empty heroSumon,
                // nothing does, and this path never reaches Done.
                if (i == cardAction.mAttack.heroSumon.Count - 1)
                {
                    gga.mEffectCall = new CallFunc(onCastFinish, null);
                }
            }
        }

        public override void onCastFinish(object data)
        {
            base.onCastFinish(data);
            // Heroes are not created for the user named "testskill", but Done still runs.
            if (!UserModel.User.baseInfo.username.Equals("testskill"))
            {
                BattleScene bs = GameObject.Find("GameController").GetComponent<BattleScene>();

                for (int i = 0; i < cardAction.mAttack.heroSumon.Count; i++)
                {
                    bs.initCardHero(cardAction.mAttack.heroSumon[i]);
                }
            }
            Done();
        }

        public void skillDone(object data)
        {
            Done();
        }

        public override void Done()
        {
            base.Done();

            ChangeOrderBattle(cardAction.cardSkill);
            for (int i = 0; i < cardHit.Length; i++)
            {
                CardHitEffect(cardHit[i]);
                // A target counts as dead when its currentHealth is 0 or below.
                if (cardHit[i].mHit.currentHealth <= 0)
                {
                    countDead++;
                }
            }

            for (int i = 0; i < cardHitMe.Length; i++)
            {
                CardHitEffect(cardHitMe[i]);
                onCardHealth(cardHitMe[i]);
            }

            CardHero card = cardAction.cardSkill.GetComponent<CardHero>();
            setDead(cardAction);
            Object.Destroy(skillCast);
        }

        public override void execute()
        {
            isStart = true;
            ChangeOrderSkill(cardAction.cardSkill);
            onMoveFinish();
        }
    }
}
