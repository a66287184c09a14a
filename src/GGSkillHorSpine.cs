/*
 * Drives a three-wave GGSkillHor from a Spine skeleton. Start subscribes to skeleton events and
 * maps "Attack", "Hit1", "Hit2", "Hit3" and "End" to EffectFinished, hit1, hit2, hit3 and
 * finished. The event timeline of the Hit animation therefore decides when each wave lands and
 * when the effect is destroyed; any other event name is ignored.
 */
using UnityEngine;
using Spine;
using Spine.Unity;

public class GGSkillHorSpine : GGSkillHor
{

    public Spine.Unity.SkeletonAnimation ani;

    void Start()
    {

        ani.timeScale = BattleModel.getInstance().speedGame;
        ani.state.Event += delegate(TrackEntry trackEntry, Spine.Event e)
        {
            if (e.String.Equals("Attack"))
            {
                EffectFinished();
            }
            else if (e.String.Equals("Hit1"))
            {
                hit1();
            }
            else if (e.String.Equals("Hit2"))
            {
                hit2();
            }
            else if (e.String.Equals("Hit3"))
            {
                hit3();
            }
            else if (e.String.Equals("End"))
            {
                finished();
            }
        };
    }

    /// <summary>
    /// runCast does nothing here, so only runHit starts this effect.
    /// </summary>
    public override void runCast()
    {
    }

    public override void runHit()
    {
        ani.skeleton.SetBonesToSetupPose();
        ani.state.SetAnimation(0, "Hit", false);
        ani.timeScale = BattleModel.getInstance().speedGame;
    }
}
