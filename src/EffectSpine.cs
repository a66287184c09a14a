/*
 * Plays a Spine UI effect in two phases: an optional sound at Start, then, once the start
 * animation completes, a looping animation on track 0. closeAnimation destroys the object only
 * after that switch has happened.
 */
using UnityEngine;

using Spine;

public class EffectSpine : MonoBehaviour
{
    public Spine.Unity.SkeletonGraphic ani;

    public string animationStart = string.Empty;

    public string animationLoop = string.Empty;

    public AudioClip soundStart;

    void Start()
    {
        ani.AnimationState.Complete += AnimationEndListener;
        if (soundStart != null)
        {
            GGSoundManager.Sound.playSFX(soundStart, false);
        }
    }

    bool done = false;

    public void closeAnimation()
    {
        if (done == true)
        {
            Destroy(gameObject);
        }
    }

    public void AnimationEndListener(TrackEntry track)
    {
        // Complete fires for each finished track entry. Matching is by the prefix of the entry's
        // ToString text, and only a match on animationStart arms done.
        if (track.ToString().StartsWith(animationStart))
        {
            ani.AnimationState.SetAnimation(0, animationLoop, true);
            done = true;
        }
        else if (track.ToString().StartsWith(animationLoop))
        {
        }
    }

    void Update()
    {

    }
}
