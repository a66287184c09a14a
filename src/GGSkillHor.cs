/*
 * Extends GGSkill with three separate hit hooks, so one effect can strike in three waves. Each of
 * hit1, hit2 and hit3 runs its own hook when set, and plays the shared HitClip even when that hook
 * is null.
 */
using UnityEngine;
using weldarel;

public class GGSkillHor : GGSkill
{
    public CallFunc mEffectHit1;
    public CallFunc mEffectHit2;
    public CallFunc mEffectHit3;

    public void hit1()
    {
        if (mEffectHit1 != null)
            mEffectHit1.execute();
        if (HitClip != null)
            GGSoundManager.Sound.playSFX(HitClip, false);
    }
    public void hit2()
    {
        if (mEffectHit2 != null)
            mEffectHit2.execute();
        if (HitClip != null)
            GGSoundManager.Sound.playSFX(HitClip, false);
    }

    public void hit3()
    {
        if (mEffectHit3 != null)
            mEffectHit3.execute();
        if (HitClip != null)
            GGSoundManager.Sound.playSFX(HitClip, false);
    }
}
