/*
 * Waits a set time by starting a TweenSleep on the given object. When the sleep ends, it marks
 * itself done and runs mCallBack if one is set.
 */
namespace weldarel
{
    using UnityEngine;

    public class Delay : GGAction
    {

        private float duration;
        private GameObject mGameObj;
        public CallFunc mCallBack;
        public Delay(GameObject mGameObj, float duration)
        {
            this.duration = duration;
            this.mGameObj = mGameObj;
        }

        public override void execute()
        {
            TweenSleep tween = TweenSleep.Begin(mGameObj, duration);
            tween.onFinished.Add(new EventDelegate(onFinish));
        }

        public void onFinish()
        {
            // isDone is set before the callback, so the callback already sees this action as
            // finished.
            isDone = true;
            if(mCallBack != null)
                mCallBack.execute();
        }
    }
}
