// Stand-in for NGUI's tween components (UITweener, TweenPosition, TweenScale) and EventDelegate:
// a tween component runs over the engine stand-in's frames from its start value to its end value
// in `duration` seconds, then disables itself and runs its onFinished delegates.
using System.Collections.Generic;
using UnityEngine;

public class EventDelegate
{
    public delegate void Callback();

    readonly Callback mCallback;

    public EventDelegate(Callback call)
    {
        mCallback = call;
    }

    public void Execute()
    {
        if (mCallback != null) mCallback();
    }

    public static void Execute(List<EventDelegate> list)
    {
        // A copy, so a callback may change the list it was called from.
        foreach (EventDelegate del in new List<EventDelegate>(list)) del.Execute();
    }
}

public abstract class UITweener : MonoBehaviour
{
    public List<EventDelegate> onFinished = new List<EventDelegate>();
    public AnimationCurve animationCurve;
    public float duration = 1f;
    float mTime;

    protected abstract void OnUpdate(float factor, bool isFinished);

    void Update()
    {
        mTime += Time.deltaTime;
        bool isFinished = mTime >= duration;
        float t = duration > 0f ? Mathf.Clamp01(mTime / duration) : 1f;
        OnUpdate(animationCurve != null ? animationCurve.Evaluate(t) : t, isFinished);
        if (isFinished)
        {
            enabled = false;
            EventDelegate.Execute(onFinished);
        }
    }

    // Gets or adds T on go and (re)starts it from the beginning, with no finish delegates yet.
    public static T Begin<T>(GameObject go, float duration) where T : UITweener
    {
        T comp = go.GetComponent<T>();
        if (comp == null) comp = go.AddComponent<T>();
        comp.duration = duration;
        comp.mTime = 0f;
        comp.animationCurve = null;
        comp.onFinished.Clear();
        comp.enabled = true;
        return comp;
    }
}

// Moves the object to a position given in world space (every caller passes a transform.position).
public class TweenPosition : UITweener
{
    Vector3 from;
    Vector3 to;

    protected override void OnUpdate(float factor, bool isFinished)
    {
        transform.position = from + (to - from) * factor;
    }

    public static TweenPosition Begin(GameObject go, float duration, Vector3 pos)
    {
        TweenPosition comp = Begin<TweenPosition>(go, duration);
        comp.from = go.transform.position;
        comp.to = pos;
        return comp;
    }
}

public class TweenScale : UITweener
{
    Vector3 from;
    Vector3 to;

    protected override void OnUpdate(float factor, bool isFinished)
    {
        transform.localScale = from + (to - from) * factor;
    }

    public static TweenScale Begin(GameObject go, float duration, Vector3 scale)
    {
        TweenScale comp = Begin<TweenScale>(go, duration);
        comp.from = go.transform.localScale;
        comp.to = scale;
        return comp;
    }
}
