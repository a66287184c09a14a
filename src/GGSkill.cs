/*
 * Base component for a skill effect prefab. A card action assigns the CallFunc hooks, then calls
 * runCast or runHit to play an Animator state. hit, EffectFinished and finished each run their
 * hook only when it is set, and finished then destroys the effect object. Hit and effect sounds
 * play only when a clip is assigned.
 */
using UnityEngine;
using weldarel;

public class GGSkill : MonoBehaviour
{
    public bool needMove;
    public float timeCast;

    public CallFunc mCallBack;
    public CallFunc mEffectCall;
    public CallFunc mEffectHit;

    public AudioClip HitClip;
    public AudioClip EffClip;
    public string aniCast = "Effect";
    public string aniHit = "Hit";

    public bool isTransform;
    public bool isFlip;
	public bool isFlipCast;
    public int countHit = 1;

    public void hit()
    {
        if (mEffectHit != null)
            mEffectHit.execute();
        if(HitClip != null)
            GGSoundManager.Sound.playSFX(HitClip, false);
    }

    public void EffectFinished()
    {
        if (mEffectCall != null)
            mEffectCall.execute();
    }

    public virtual void runHit()
    {
        Animator ani = GetComponent<Animator>();
        ani.Play(aniHit);
    }

    public virtual void runCast()
    {
        Animator ani = GetComponent<Animator>();
        ani.Play(aniCast);
    }

    public void Start()
    {
        Animator mAnimator = GetComponent<Animator>();
        // Animator speed follows the battle speed, so the animation and any events it raises run
        // faster at higher game speeds.
        mAnimator.speed = BattleModel.getInstance().speedGame;
    }

    public void finished()
    {
        // The completion callback runs before the effect object is handed to Destroy.
        if (mCallBack != null)
            mCallBack.execute();

        Object.Destroy(gameObject);
    }

    public void playSound()
    {
    }

    public void playSoundEff()
    {
        if (EffClip != null)
            GGSoundManager.Sound.playSFX(EffClip, false);
    }
}
