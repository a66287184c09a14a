/*
 * Final battle action. execute loads the BattlePoint prefab at go's position, hands it this
 * EndGame and calls its Done. end then plays "Win" on that prefab's Animator when the battle's
 * attacker is the current user, and "Lose" otherwise. nextMe and nextEnemy advance their counters
 * only until end has run.
 */
namespace weldarel
{
    using UnityEngine;

    public class EndGame : CardAction
    {
        public GameObject go;
        public GameObject[] listCardMe;
        public GameObject[] listCardEnemy;
        public bool endGame;

        /// <summary>
        /// Both counters start at -1, so the first call to nextMe or nextEnemy brings its counter
        /// to 0.
        /// </summary>
        private int currentMe = -1;
        private int currentEnemy = -1;

        private BattlePoint battlePoint;
        private Animator mAnimator;

        public EndGame(GameObject go, GameObject[] listCardMe, GameObject[] listCardEnemy)
        {

            this.listCardMe = listCardMe;
            this.listCardEnemy = listCardEnemy;
            this.go = go;
        }

        public void end()
        {
            endGame = true;
            //  Open End UI
            if (BattleModel.getInstance().attackerId == UserModel.User.baseInfo.id)
            {
                // mAnimator is assigned only in execute, so end must come after execute.
                mAnimator.Play("Win");
            }
            else
            {
                mAnimator.Play("Lose");
            }
        }

        public void nextMe()
        {
            if (!endGame)
                currentMe++;
        }

        public void nextEnemy()
        {
            if (!endGame)
                currentEnemy++;

        }

        public override void execute()
        {
            isStart = true;

            Object point = Resources.Load("Prefabs/Unity/BattlePoint", typeof(Object));
            GameObject mPoint = (GameObject)Object.Instantiate(point,
                go.transform.position,
                go.transform.rotation);

            battlePoint = mPoint.GetComponent<BattlePoint>();
            mAnimator = mPoint.GetComponent<Animator>();
            battlePoint.mGame = this;
            battlePoint.Done();
        }
    }
}
