/*
 * Tweens an object's scale to a target over the given duration. isDone is set when the tween
 * reports it has finished.
 */
namespace weldarel
{
    using UnityEngine;

    public class ScaleTo : GGAction
    {

        private GameObject mGameObj;
        private float duration;
        private Vector3 scale;

        public ScaleTo(GameObject mGameObj, float duration, Vector3 scale)
        {
            this.mGameObj = mGameObj;
            this.scale = scale;
            this.duration = duration;
        }

        public override void execute()
        {
            // The finish listener is attached to the tween returned by Begin, so it fires when
            // this particular scale tween ends.
            TweenScale tween = TweenScale.Begin(mGameObj, duration, scale);
            tween.onFinished.Add(new EventDelegate(onFinish));
        }

        public void onFinish()
        {
            isDone = true;
        }
    }
}
