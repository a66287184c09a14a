/*
 * Shows a boss-hit effect for a set time. PlayEffect activates the object, plays the non-looping
 * "Hit" animation on track 1 when the skeleton's state exists, and creates a timer with
 * m_DurationEffect and a callback that deactivates the object. Update advances that timer by frame
 * time.
 */
using UnityEngine;
using Spine.Unity;

public class EffectHitBoss : MonoBehaviour
{
    public SkeletonGraphic m_SkeletonGraphic;
    public ActionOnceTimer m_ActionCheckEffect;

    public float m_DurationEffect = 1.5f;

    // Use this for initialization
    void Start()
    {

    }

    public void PlayEffect()
    {
        gameObject.SetActive(true);
        if (m_SkeletonGraphic.AnimationState != null)
        {
            m_SkeletonGraphic.AnimationState.SetAnimation(1, "Hit", false);
        }
        
        // Calling again replaces the timer, which restarts the countdown from the full duration.
        m_ActionCheckEffect = new ActionOnceTimer(m_DurationEffect, delegate ()
        {
            gameObject.SetActive(false);
        });
    }

    // Update is called once per frame
    void Update()
    {

        if (m_ActionCheckEffect != null)
        {
            m_ActionCheckEffect.UpdateTimer(Time.deltaTime);
        }
    }
}
