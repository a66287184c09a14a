/*
 * Plays one card's skill in battle and applies its results to the hit cards. execute loads the
 * skill prefab and reads its GGSkill settings. If the skill needs a move, the card tweens to
 * posSkill. Either way onMoveFinish follows, which runs a timed cast effect when there is one and
 * then calls Skill. Skill is empty here; subclasses spawn the hit effect, whose callbacks call
 * onHit and then skillDone. skillDone updates health, deaths and swaps, moves the card back if it
 * moved, and ends in Done, which records kills, restores the sorting layer and destroys the cast
 * effect.
 */
using UnityEngine;
using System.Xml.Serialization;

namespace weldarel
{
    public class CardAction
    {
        /// <summary>
        /// The acting card: its GameObject, the target position, its home position and the skill
        /// name.
        /// </summary>
        public CardSkill cardAction;
        public CardHit[] cardEnemyHit;
        public CardHit[] cardTeamHit;
        public int round;
        public bool isDone;
        public bool isStart;
        public GGSkill mSkill;
        public GameObject prefabSkill;
        public string LAYER_SKILL = "CardSkill";
        public string LAYER_BATTLE = "CardBattle";
        /// <summary>
        /// skillDone counts enemies at zero or less health here. setDead adds the count to the
        /// attacker and resets it.
        /// </summary>
        public int countDead;
        /// <summary>
        /// The displayed damage is divided by this. It stays 1 until execute reads the skill's
        /// value.
        /// </summary>
        public int countHit = 1;
        public GameObject skillCast;
        public float timeScale;
        /// <summary>
        /// The same duration is used for the move out and the move back. timeScale is half of it.
        /// </summary>
        public float timeMove;

        public virtual void execute()
        {

            isStart = true;
            prefabSkill = loadSkillPrefab(cardAction.skill);
            mSkill = prefabSkill.GetComponent<GGSkill>();
            countHit = mSkill.countHit;
            if (mSkill.needMove)
            {
                moveCard();
            }
            else
            {
                onMoveFinish();
            }

        }
        public void moveCard()
        {
            // Time is distance / 25 / game speed, for example 10 units at speed 2 gives 0.2
            // seconds. A zero distance falls back to 0.2 so the tween still finishes and calls
            // onMoveFinish.
            timeMove = Vector3.Distance(cardAction.cardSkill.transform.position, cardAction.posSkill) / 25f / BattleModel.getInstance().speedGame;
            if (timeMove == 0)
            {
                timeMove = 0.2f;
            }
            MoveTo moveTo = new MoveTo(cardAction.cardSkill, timeMove, cardAction.posSkill);
            moveTo.execute();
            // Clearing first leaves onMoveFinish as the only finish callback.
            moveTo.mMove.onFinished.Clear();
            moveTo.mMove.onFinished.Add(new EventDelegate(new EventDelegate.Callback(onMoveFinish)));
            timeScale = timeMove / 2f;
            if (!Util.isBoss(cardAction.cardSkill.GetComponent<CardHero>().mHero.id))
            {
                // Non-boss cards scale up to 1.7 over the first half of the move, and Jump scales
                // them back over the second half, so the pulse ends as the move does.
                TweenScale mScale = TweenScale.Begin(cardAction.cardSkill, timeScale, new Vector3(1.7f, 1.7f));
                mScale.onFinished.Add(new EventDelegate(new EventDelegate.Callback(Jump)));
            }
        }
        public void Jump()
        {
            if (!Util.isBoss(cardAction.cardSkill.GetComponent<CardHero>().mHero.id))
            {
                TweenScale.Begin(cardAction.cardSkill, timeScale, new Vector3(1f, 1f, 1f));
            }
        }

        public virtual void Skill(System.Object obj)
        {

        }



        public virtual void onHit(System.Object data)
        {
            // A null argument hits every enemy target at once. Otherwise the argument is the
            // single CardHit to show.
            if (data == null)
            {
                for (int j = 0; j < cardEnemyHit.Length; j++)
                {
                    onCardHit(cardAction, cardEnemyHit[j]);
                }
            }
            else
            {
                onCardHit(cardAction, (CardHit)data);
            }
        }
        public virtual void skillDone(System.Object data)
        {

            for (int i = 0; i < cardEnemyHit.Length; i++)
            {
                CardHitEffect(cardEnemyHit[i]);
                // Deaths are judged by the reported currentHealth, not by the card's displayed
                // state.
                if (cardEnemyHit[i].mHit.currentHealth <= 0)
                {
                    countDead++;
                }
                changePos(cardEnemyHit[i]);
            }
            for (int i = 0; i < cardTeamHit.Length; i++)
            {
                CardHitEffect(cardTeamHit[i]);
                onCardHealth(cardTeamHit[i]);
            }
            // The card returns to currentPos over the same timeMove, and Done runs only when that
            // tween ends.
            if (mSkill.needMove)
            {
                MoveTo moveTo = new MoveTo(cardAction.cardSkill, timeMove, cardAction.currentPos);
                moveTo.execute();
                moveTo.mMove.onFinished.Clear();
                moveTo.mMove.onFinished.Add(new EventDelegate(new EventDelegate.Callback(Done)));
            }
            else
            {
                Done();
            }

        }
        public virtual void Done()
        {
            // Kills are recorded before isDone is set, so anything polling isDone sees updated
            // kill counts.
            setDead(cardAction);

            isDone = true;
            if (cardAction != null && cardAction.cardSkill != null)
            {
                ChangeOrderBattle(cardAction.cardSkill);
            }
            MonoBehaviour.Destroy(skillCast);
        }
        public void ChangeOrderSkill(GameObject go)
        {
            ChangeOder(go, LAYER_SKILL);
        }
        public void ChangeOrderBattle(GameObject go)
        {
            ChangeOder(go, LAYER_BATTLE);
        }
        public void ChangeOder(GameObject go, string oder)
        {
            // Renderers are changed in child order until the first one on "Canvas Popup". That one
            // and every renderer after it keep their layers.
            Renderer[] mRender = go.GetComponentsInChildren<Renderer>();
            for (int j = 0; j < mRender.Length; j++)
            {
                if (mRender[j].sortingLayerName.Equals("Canvas Popup"))
                {
                    break;
                }
                mRender[j].sortingLayerName = oder;
            }
        }
        public virtual void onCastFinish(System.Object data)
        {
            Animator cardAnimator = cardAction.cardSkill.GetComponent<Animator>();
            cardAnimator.Play("Attack");
        }
        public GameObject loadSkillPrefab(string fileSkill)
        {
            GameObject skillPrefab = Util.getSkillPrefab(fileSkill) as GameObject;
            return skillPrefab;
        }

        public virtual void onMoveFinish()
        {
            /*  check cast  */
            if (mSkill.timeCast > 0)
            {
                // Cards whose name contains "enemy" get the cast effect flipped on both axes when
                // isFlipCast is set.
                if (cardAction.cardSkill.name.IndexOf("enemy") >= 0)
                {
                    skillCast = MonoBehaviour.Instantiate(prefabSkill, cardAction.cardSkill.transform.position, Quaternion.identity) as GameObject;
                    if (mSkill.isFlipCast)
                    {
                        Vector3 direction = new Vector3(-skillCast.transform.localScale.x, -skillCast.transform.localScale.y);
                        skillCast.transform.localScale = direction;
                    }
                }
                else
                {
                    skillCast = MonoBehaviour.Instantiate(prefabSkill, cardAction.cardSkill.transform.position, Quaternion.identity) as GameObject;
                }
                GGSkill ggSkillCast = skillCast.GetComponent<GGSkill>();
                ggSkillCast.runCast();
                // The cast wait is scaled by game speed: timeCast 1 at speed 2 gives 0.5 seconds
                // before Skill runs.
                Delay delayDone = new Delay(cardAction.cardSkill, mSkill.timeCast / BattleModel.getInstance().speedGame);
                delayDone.mCallBack = new CallFunc(Skill);
                delayDone.execute();
            }
            else
            {
                Skill(null);
            }
            // The sound plays at once, whether or not a cast delay is pending.
            mSkill.playSoundEff();
        }

        public void onSpecial(CardSkill card)
        {
        }

        public void onCardHealth(CardHit victimData)
        {
            CardHero victim = victimData.cardHit.GetComponent<CardHero>();
            // A negative effHealth is damage, shown with the Health effect, and the Hit animation
            // plays only while health is not zero. A positive value shows BuffHealth. Zero shows
            // nothing.
            if (victimData.mHit.effHealth < 0)
            {
                Animator victimAnimator = victimData.cardHit.GetComponent<Animator>();
                if (victimData.mHit.currentHealth != 0)
                {
                    victimAnimator.Play("Hit");
                }
                Object effect = Resources.Load("Prefabs/Unity/Health", typeof(Object));
                GameObject effectInstance = Object.Instantiate(effect, victimData.cardHit.transform.position, victimData.cardHit.transform.rotation) as GameObject;
                GUIText healthValue = effectInstance.GetComponentInChildren<GUIText>();
                healthValue.material = Util.getMaterial("MatTyrannize");
                healthValue.text = string.Empty + victimData.mHit.effHealth;
                effectInstance.transform.parent = victim.transform;

            }
            else if (victimData.mHit.effHealth > 0)
            {
                Object effect = Resources.Load("Prefabs/Unity/BuffHealth", typeof(Object));
                GameObject effectInstance = Object.Instantiate(effect, victimData.cardHit.transform.position, victimData.cardHit.transform.rotation) as GameObject;
                GUIText healthValue = effectInstance.GetComponentInChildren<GUIText>();
                healthValue.text = string.Empty + victimData.mHit.effHealth;
                effectInstance.transform.parent = victim.transform;

            }
        }
        public void onCardHit(CardSkill murdererData, CardHit victimData)
        {
            CardHero murderer = murdererData.cardSkill.GetComponent<CardHero>();
            CardHero victim = victimData.cardHit.GetComponent<CardHero>();
            if (victimData.mHit.effHealth != 0)
            {
                Animator victimAnimator = victimData.cardHit.GetComponent<Animator>();
                victimAnimator.Play("Hit");
                Object effect = Resources.Load("Prefabs/Unity/Health", typeof(Object));
                GameObject effectInstance = Object.Instantiate(effect, victimData.cardHit.transform.position, victimData.cardHit.transform.rotation) as GameObject;
                GUIText healthValue = effectInstance.GetComponentInChildren<GUIText>();
                // The number's material shows class matchup: 1 uses MatTyrannize, -1 uses
                // MatTyrannizeAgainst and 0 uses the default.
                int relation = relationshipMV(murderer.mHero.heroClass, victim.mHero.heroClass);
                switch (relation)
                {
                    case 0: healthValue.material = Util.getMaterial("New Material");
                        break;
                    case 1: healthValue.material = Util.getMaterial("MatTyrannize");
                        break;
                    case -1: healthValue.material = Util.getMaterial("MatTyrannizeAgainst");
                        break;
                }
                if (healthValue != null)
                {
                    // The total is split per hit for display: effHealth -90 with countHit 3 shows
                    // -30.
                    healthValue.text = string.Empty + (victimData.mHit.effHealth / countHit);
                }
            }

        }
        public void changePos(CardHit cardHit)
        {
            // A changePos of -1 means no swap.
            if (cardHit.mHit.changePos != -1)
            {
                BattleScene sences = GameObject.Find("GameController").GetComponent<BattleScene>();
                // The two cards tween to each other's positions, and both are renamed to match.
                // For example, card_me_1 with changePos 3 makes the old card_me_3 become card_me_1
                // and itself become card_me_3.
                if (cardHit.cardHit.name.IndexOf("card_me_") == 0)
                {
                    GameObject changePos = GameObject.Find("card_me_" + cardHit.mHit.changePos);
                    Vector3 pos1 = cardHit.cardHit.gameObject.transform.position;
                    Vector3 pos2 = changePos.gameObject.transform.position;
                    changePos.name = changePos.name.Replace("" + cardHit.mHit.changePos, "" + cardHit.mHit.posHero);
                    TweenPosition.Begin(cardHit.cardHit, 0.1f / BattleModel.getInstance().speedGame, pos2);
                    TweenPosition.Begin(changePos, 0.1f / BattleModel.getInstance().speedGame, pos1);
                }
                else
                {
                    GameObject changePos = GameObject.Find("card_enemy_" + cardHit.mHit.changePos);
                    Vector3 pos1 = cardHit.cardHit.gameObject.transform.position;
                    Vector3 pos2 = changePos.gameObject.transform.position;
                    changePos.name = changePos.name.Replace("" + cardHit.mHit.changePos, "" + cardHit.mHit.posHero);
                    TweenPosition.Begin(cardHit.cardHit, 0.1f / BattleModel.getInstance().speedGame, pos2);
                    TweenPosition.Begin(changePos, 0.1f / BattleModel.getInstance().speedGame, pos1);
                }
                cardHit.cardHit.name = cardHit.cardHit.name.Replace("" + cardHit.mHit.posHero, "" + cardHit.mHit.changePos);
            }
        }

        public void CardHitEffect(CardHit cardHit)
        {
            string[] effectString = new string[] { string.Empty, "EffectMiss", "EffectCrit" };
            // typeHit is used as an index into effectString, so 1 loads EffectMiss and 2 loads
            // EffectCrit.
            if (cardHit.mHit.typeHit != HeroHitModel.HIT_NORMAL)
            {
                Object effect = Resources.Load("Prefabs/Unity/" + effectString[cardHit.mHit.typeHit], typeof(Object));
                GameObject effectInstance = Object.Instantiate(effect, cardHit.cardHit.transform.position, cardHit.cardHit.transform.rotation) as GameObject;

            }
            CardHero card = cardHit.cardHit.GetComponent<CardHero>();
            // Only team 1 counts as the player's side. Any other team is drawn as an enemy.
            bool isEnemy = card.mHero.team != 1 ? true : false;
            card.setHealth(cardHit.mHit.currentHealth, isEnemy);
            card.setStamina(cardHit.mHit.stamina);
            if (cardHit.mHit.typeEffect != HeroHitModel.EFF_NORMAL)
            {
                card.addEffect(cardHit.mHit.typeEffect, cardHit.mHit.timeEffect);
            }

        }
        public void onQtyKill(CardSkill card, int countDead)
        {
            Object effect = Resources.Load("Prefabs/Unity/QtyKill", typeof(Object));
            GameObject effectInstance = Object.Instantiate(effect, card.cardSkill.transform.position, card.cardSkill.transform.rotation) as GameObject;
            QtyKill qtyKill = effectInstance.GetComponent<QtyKill>();
            qtyKill.initQty(countDead);
        }
        public void setDead(CardSkill card)
        {
            /* savekill */
            if (card != null)
            {
                if (card.cardSkill != null)
                {
                    CardHero murderer = card.cardSkill.GetComponent<CardHero>();
                    if (countDead > 0)
                    {
                        murderer.numKill += countDead;
                        // numKill builds up on the CardHero across actions, and the kill-count
                        // effect appears once the total passes 1. For example, one kill and then
                        // another shows 2.
                        if (murderer.numKill > 1)
                        {
                            onQtyKill(card, murderer.numKill);
                        }
                        countDead = 0;
                    }
                }
            }
        }


        public int relationshipMV(int typeMurderer, int typeVictim)
        {
            //-1 mua -1 tuong khac
            //1 mua 1 tuong khac
            //0 cong thuong
            int PHYSICAL = 1;
            int SNIPE = 2;
            int WISE = 3;
            int WITCH = 5;
            int HYPNOTIST = 4;

            int result = 0;
            // Matchups: 1 beats 2 and 4 and loses to 3 and 5. 2 beats 3 and 4 and loses to 1 and
            // 5. 3 beats 1 and 4 and loses to 2 and 5. 4 beats 5 and loses to 1, 2 and 3. 5 beats
            // 1, 2 and 3 and loses to 4. Any other pair gives 0.
            switch (typeMurderer)
            {
                case 1:
                    if (typeVictim == SNIPE || typeVictim == HYPNOTIST) result = 1;
                    else if (typeVictim == WISE || typeVictim == WITCH) result = -1;
                    break;
                case 2:
                    if (typeVictim == WISE || typeVictim == HYPNOTIST) result = 1;
                    else if (typeVictim == PHYSICAL || typeVictim == WITCH) result = -1;
                    break;
                case 3:
                    if (typeVictim == PHYSICAL || typeVictim == HYPNOTIST) result = 1;
                    else if (typeVictim == SNIPE || typeVictim == WITCH) result = -1;
                    break;
                case 4:
                    if (typeVictim == WITCH) result = 1;
                    else if (typeVictim == PHYSICAL || typeVictim == SNIPE || typeVictim == WISE) result = -1;
                    break;
                case 5:
                    if (typeVictim == PHYSICAL || typeVictim == SNIPE || typeVictim == WISE) result = 1;
                    else if (typeVictim == HYPNOTIST) result = -1;
                    break;
            }
            return result;
        }
    }
}
