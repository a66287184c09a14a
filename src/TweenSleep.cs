/*
 * An NGUI tweener whose OnUpdate does nothing, so running it only waits out its duration. The from
 * and to values are never applied.
 */
using UnityEngine;

[AddComponentMenu("NGUI/Tween/Tween Sleep"), RequireComponent(typeof(AudioSource))]
public class TweenSleep : UITweener {
    [Range(0f, 1f)]
    public float from = 1f;
    [Range(0f, 1f)]
    public float to = 1f;

    protected override void OnUpdate (float factor, bool isFinished) { }

    static public TweenSleep Begin(GameObject go, float duration){
        TweenSleep comp = UITweener.Begin<TweenSleep>(go, duration);
        return comp;
    }
}
