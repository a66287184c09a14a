/*
 * Spine effect that plays at the battle's game speed and hides itself once timeHidden seconds have
 * passed, where a timeHidden of zero turns hiding off. When an animation whose track entry text
 * starts with "Cast" completes, the skeleton switches to a looping "Effect" animation.
 */
using UnityEngine;
using Spine;

public class GGEffectSpine : GGSkill
{

    public Spine.Unity.SkeletonAnimation ani;
    public float timeHidden;
    private float tmpHidden;

    void Start()
    {
        ani.timeScale = BattleModel.getInstance().speedGame;
        // Dividing by speedGame keeps the lifetime in step with the faster animation: 2 seconds at
        // speed 2 becomes 1 second.
        timeHidden = timeHidden / BattleModel.getInstance().speedGame;
        ani.state.Complete += new Spine.AnimationState.TrackEntryDelegate(AnimationEndListener);
    }

    void Update()
    {
        tmpHidden += Time.deltaTime;
        if (tmpHidden >= timeHidden && timeHidden != 0)
        {
            tmpHidden = 0;
            gameObject.SetActive(false);
        }
    }

    public void AnimationEndListener(TrackEntry track)
    {
        if (track.ToString().StartsWith("Cast"))
        {
            ani.skeleton.SetBonesToSetupPose();
            ani.state.SetAnimation(0, "Effect", true);
            ani.timeScale = BattleModel.getInstance().speedGame;
        }
    }
}
