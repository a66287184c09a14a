/*
 * Single-hit Spine version of GGSkill. runCast and runHit reset the skeleton and play "Cast" or
 * "Hit" once at battle speed. The skeleton events "Attack", "Hit" and "End" call EffectFinished,
 * hit and finished, and any other event name is ignored.
 */
using UnityEngine;
using Spine;
using Spine.Unity;

public class GGSkillSpine : GGSkill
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
            else if (e.String.Equals("Hit"))
            {
                hit();
            }
            else if (e.String.Equals("End"))
            {
                finished();
            }
        };
    }

    public override void runCast()
    {
        // Resetting to the setup pose stops bone transforms left by the previous animation from
        // carrying into the new one.
        ani.skeleton.SetBonesToSetupPose();
        ani.state.SetAnimation(0, "Cast", false);
        ani.timeScale = BattleModel.getInstance().speedGame;
    }

    public override void runHit()
    {
        ani.skeleton.SetBonesToSetupPose();
        ani.state.SetAnimation(0, "Hit", false);
        ani.timeScale = BattleModel.getInstance().speedGame;
    }
}
